#!/bin/bash
cd "$(dirname "$0")/.."
dotnet build src/launcher/pro -o app || exit 1
tmp=$(mktemp -d) pass=0 fail=0
check() { if [ "$2" = 0 ]; then pass=$((pass+1)); else fail=$((fail+1)); echo "FAIL: $1"; fi; }
layout() { mkdir -p "$tmp/$1/tools"; cp app/AutoDuckingPro.exe "$tmp/$1/"; cp stubs/tools/node.exe "$tmp/$1/tools/"; }
layout "launch dir"; cp stubs/server.mjs "$tmp/launch dir/"
out=$(mono "$tmp/launch dir/AutoDuckingPro.exe")
[ $? = 0 ] && [ "$out" = "edition=pro browser=1 dir=$tmp/launch dir" ]; check launch $?
layout missing
layout denied; cp stubs/server.mjs "$tmp/denied/"; chmod -x "$tmp/denied/tools/node.exe"
for c in missing denied; do
  mono "$tmp/$c/AutoDuckingPro.exe" & pid=$!
  timeout 30 xdotool search --sync --name "Zenvenix Autoducking Pro" key --window %1 Return; shown=$?; [ $shown = 0 ] || kill $pid
  wait $pid; [ $? = 1 ] && [ $shown = 0 ]; check $c $?
done
rm -rf "$tmp"
echo "$pass passed, $fail failed"
[ $fail = 0 ]
