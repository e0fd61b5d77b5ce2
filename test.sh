#!/usr/bin/env bash
# Builds every part in Program.sln and runs the tests under Mono (in a virtual display, as some open windows).
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Program.sln -c Debug -nologo -v q
runner=$(ls ~/.nuget/packages/xunit.runner.console/2.9.3/tools/net48/xunit.console.exe)
cd tests/bin/Debug
xvfb-run -a mono "$runner" tests.dll -parallel none -noshadow "$@"
