#!/usr/bin/env bash
# Builds every part in Program.sln and runs the tests under Mono (in a virtual display, as some open windows).
# The runner is copied beside tests.dll, so that the startup folder is the current folder, as for the terminal.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Program.sln -c Debug -nologo -v q
cp ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/*.{exe,dll,config} tests/bin/Debug/
cd tests/bin/Debug
xvfb-run -a mono xunit.console.exe tests.dll -parallel none -noshadow "$@"
