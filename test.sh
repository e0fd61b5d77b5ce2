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
# Runner processes: 031's windows in one, the rest but 046 in another, and one for each class of the main program's
# (046): windows
# that a test leaves behind keep their timers in the process; a started main program (its preferences and settings,
# kept in statics) changes how the other parts' windows show, and its timers and workspace stay in its process: each
# class of 046's tests runs in a process of its own, in a fixed order.
status=0
run=0
filters=("-namespace Tests.SolveLia" "-nonamespace Tests.SolveLia -nonamespace Tests.BriroDor")
for class in StartTests WrittenWindowsTests MenuTests MenuFaultTests ReportData2Tests ReportData3Tests ReportData4Tests ShippedMastersTests FeedTests FeedExchangesTests ExcelLinkTests PlugInMailTests PlugInFeedTests TickerUpdateTests WorkSpaceTests MarketsMenuTests MarketsWindowsTests FeedSubscriptionTests WindowFaultTests ReportWindowFaultTests UserFilesTests ReportData6Tests ReportData5Tests ReportData8Tests NewsMenuTests ReportData7Tests MarketsMenu2Tests FeedIndexTests FeedReportTests ArbitrageWatchTests FeedNewsTests ToolsMenuTests FeedTickerNewsTests NewsToolsTests TickerToolsTests ToolBarsTests FxMatrixTests MarketEyeFeedTests FwdRateTests LmeFeedTests AdvanceDeclineTests CalculatorDataTests; do
    filters+=("-class Tests.BriroDor.$class")
done
for filter in "${filters[@]}"; do
  # Mono's libgdiplus can abort a runner now and then (a font family freed twice from a finalizer: 'double free or
  # corruption'), and the runner then hangs in its crash report, holding malloc's lock: it is killed, and the group
  # is run once more.
  for attempt in 1 2; do
    run=$((run + 1))
    results="results$run.xml"
    rm -f "$results" "runner$run.log"
    # Each group's display is looked for from a number of its own: the group before's display, stopped without being
    # waited for, could still be going down on the same number and take the new one's lock and socket with it.
    xvfb-run -n $((99 + run)) -a mono xunit.console.exe tests.dll -parallel none -noshadow -appdomains denied $filter -xml "$results" "$@" > >(tee "runner$run.log") 2>&1 &
    runner=$!
    # The runner writes its results file when the run ends. Threads that the tests leave running (the UI's worker thread,
    # the remoting channel) keep its process alive after that, as the program's exit would end them: it is stopped then,
    # and xvfb-run, seeing it end, stops its display (the pattern is anchored, so that xvfb-run itself is not killed).
    while kill -0 $runner 2>/dev/null && ! grep -q "</assemblies>" "$results" 2>/dev/null && ! grep -q "Native Crash Reporting" "runner$run.log" 2>/dev/null; do sleep 1; done
    crashed=false
    grep -q "Native Crash Reporting" "runner$run.log" 2>/dev/null && crashed=true
    pkill $($crashed && echo -KILL) -f "^mono xunit.console.exe tests.dll .*$results" || true
    wait $runner || true
    # A group whose display could not be opened (now and then on a loaded machine) ran none of its tests: it is run
    # once more, as after a crash.
    grep -q "Could not open display" "runner$run.log" && [ $attempt = 1 ] && continue
    $crashed && [ $attempt = 1 ] && continue
    grep -q "</assemblies>" "$results" && ! grep -q '<assembly [^>]*failed="[1-9]' "$results" && ! grep -q '<error ' "$results" || status=1
    break
  done
done
exit $status
