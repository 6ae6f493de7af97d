#!/bin/bash
cd "$(dirname "$0")/.."
dotnet build src/launcher/pro -o app || exit 1
t=$(mktemp -d) pass=0 fail=0
check() { if [ "$2" = 0 ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
lay() { mkdir -p "$t/$1/tools"; cp app/AutoDuckingPro.exe "$t/$1/"; cp stubs/tools/node.exe "$t/$1/tools/"; }
lay "launch dir"; cp stubs/server.mjs "$t/launch dir/"
out=$(mono "$t/launch dir/AutoDuckingPro.exe")
[ $? = 0 ] && [ "$out" = "edition=pro browser=1 dir=$t/launch dir" ]; check launch $?
lay missing
lay denied; cp stubs/server.mjs "$t/denied/"; chmod -x "$t/denied/tools/node.exe"
for c in missing denied; do
  mono "$t/$c/AutoDuckingPro.exe" & pid=$!
  timeout 30 xdotool search --sync --name "Zenvenix Autoducking Pro" key --window %1 Return; shown=$?; [ $shown = 0 ] || kill $pid
  wait $pid; [ $? = 1 ] && [ $shown = 0 ]; check $c $?
done
rm -rf "$t"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
