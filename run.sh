#!/usr/bin/env bash
# Starts the terminal (046 BriroDor) as a user would: builds it (the build puts the start folder, 046_BriroDor/start,
# beside BriroDor.exe), starts the web services' stand-in on 127.0.0.1:18046 (the port BriroDor.exe.config names; it
# serves the files of 046_BriroDor/bin/WebServices), then runs BriroDor.exe in its own folder under Mono, with the
# stand-ins of regsvr32 (stubs/regsvr32) on the PATH and of a browser engine (stubs/MonoWebKit) chosen, in a virtual
# display where there is none. Arguments are handed to BriroDor.exe.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Program.sln -c Debug -nologo -v q
mkdir -p 046_BriroDor/bin/WebServices
mono stubs/WebServices/bin/Debug/WebServicesStandIn.exe 18046 046_BriroDor/bin/WebServices &
trap 'kill $! 2>/dev/null || true' EXIT
cd 046_BriroDor/bin/Debug
export PATH="$PWD/../../../stubs/regsvr32:$PATH" MONO_BROWSER_ENGINE=webkit
if [ -n "$DISPLAY" ]; then mono BriroDor.exe "$@"; else xvfb-run -a mono BriroDor.exe "$@"; fi
