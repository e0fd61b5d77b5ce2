#!/usr/bin/env bash
# Builds every part in Program.sln and runs the tests under Mono (in a virtual display, as some open windows).
# The runner is copied beside tests.dll, so that the startup folder is the current folder, as for the terminal.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Program.sln -c Debug -nologo -v q
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/*.{exe,dll,config} tests/bin/Debug/
cd tests/bin/Debug
# The tests run in the runner's own domain, with the tests' configuration as the runner's: under Mono, in a domain of
# its own, the windows' appSettings (ChartWebPathURL) went missing once a web-service proxy had read its settings.
cp tests.dll.config xunit.console.exe.config
rm -f results.xml
xvfb-run -a mono xunit.console.exe tests.dll -parallel none -noshadow -appdomains denied -xml results.xml "$@" &
# The runner writes results.xml when the run ends. Threads that the tests leave running (the UI's worker thread, the
# remoting channel) keep its process alive after that, as the program's exit would end them: it is stopped then.
while kill -0 $! 2>/dev/null && ! grep -q "</assemblies>" results.xml 2>/dev/null; do sleep 1; done
pkill -f "mono xunit.console.exe tests.dll" || true
wait || true
grep -q "</assemblies>" results.xml && ! grep -q '<assembly [^>]*failed="[1-9]' results.xml && ! grep -q '<error ' results.xml
