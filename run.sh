#!/usr/bin/env bash
# Starts the terminal (046 BriroDor) as a user would: builds it (the build puts the start folder, BriroDor/start,
# beside BriroDor.exe), starts the web services' stand-in on 127.0.0.1:18046 (the port BriroDor.exe.config names; it
# serves the files of BriroDor/bin/WebServices, where the report data sets of BriroDor/ReportData are copied and
# the build puts the files that the terminal downloads: the version lists, the masters and their time info) and
# the feed's stand-in on 127.0.0.1:7000 (the log-on balancer's address in ClientConfiguration.xml; its users and
# touchlines are copied from BriroDor/FeedData to BriroDor/bin/FeedData, where lines can be added) and the option
# pricing service's stand-in on 127.0.0.1:18048 (market data in bin/FeedData/optionpricing.txt), then runs BriroDor.exe
# in its own folder under Mono, with that stand-in as its web proxy (http_proxy; the option pricer calls a fixed outside
# host, and no_proxy keeps the terminal's own services on 127.0.0.1 direct), the stand-ins of regsvr32 (stubs/regsvr32)
# on the PATH and of a browser engine (stubs/MonoWebKit) chosen, in a virtual display where there is none. Arguments are
# handed to BriroDor.exe.
set -eo pipefail
cd "$(dirname "$0")"
dotnet build Program.sln -c Debug -nologo -v q
mkdir -p BriroDor/bin/WebServices BriroDor/bin/FeedData
cp -n BriroDor/ReportData/* BriroDor/bin/WebServices/
cp -n BriroDor/FeedData/* BriroDor/bin/FeedData/
mono stubs/OptionPricing/bin/Debug/OptionPricingStandIn.exe 18048 BriroDor/bin/FeedData/optionpricing.txt &
OPTIONPRICING=$!
mono stubs/WebServices/bin/Debug/WebServicesStandIn.exe 18046 BriroDor/bin/WebServices &
WEBSERVICES=$!
mono stubs/FeedServer/bin/Debug/FeedServer.exe 7000 BriroDor/bin/FeedData/users.txt BriroDor/bin/FeedData/touchlines.txt &
trap 'kill $OPTIONPRICING $WEBSERVICES $! 2>/dev/null || true' EXIT
cd BriroDor/bin/Debug
export PATH="$PWD/../../../stubs/regsvr32:$PATH" MONO_BROWSER_ENGINE=webkit http_proxy=http://127.0.0.1:18048 no_proxy=127.0.0.1,localhost
if [ -n "$DISPLAY" ]; then mono BriroDor.exe "$@"; else xvfb-run -a mono BriroDor.exe "$@"; fi
