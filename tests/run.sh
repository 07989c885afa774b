#!/bin/bash
# Builds, then starts Program.exe with Mono as a user would and clicks its buttons. Run under xvfb-run -a.
cd "$(dirname "$0")/.." && dotnet build -nologo -v q || exit 1
exe=$PWD/bin/Debug/net48/Program.exe passed=0 failed=0
copy=C:/Users/Student/Desktop/FolderB/FileA_copy.txt
# start HOUR [nofile]: the program in a new folder at local hour HOUR, with FileA.txt unless nofile.
start() {
  cd "$(mktemp -d)" && mkdir -p C:/Users/Student/Desktop/FolderA
  [ "$2" ] || echo data > C:/Users/Student/Desktop/FolderA/FileA.txt
  local o=$((($1 - $(date -u +%-H) + 36) % 24 - 12))
  TZ=Etc/GMT$([ $o -lt 0 ] && echo +$((-o)) || echo -$o) mono "$exe" > out & pid=$!
}
click() { xdotool mousemove --window "$(timeout 20 xdotool search --sync --onlyvisible --name "^$1\$" | head -1)" 5 5 click 1; }
# waitfor COMMAND: until it succeeds, 10 s at most.
waitfor() { for i in {1..50}; do eval "$1" && return; sleep 0.2; done; false; }
boxup='[ $(xdotool search --onlyvisible --name "^Goodbye!\$" | wc -l) = 2 ]'
check() {
  if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAILED: $1"; cat out; fi
  kill $pid
}

start 0; click Copy; waitfor 'grep -q New out'
check "Copy at hour 0" 'grep -qx "Copy status:SUCCESS" out && grep -qx "New file.s path:1=$copy;" out && [ "$(cat $copy)" = data ]'
start 2; click Copy; waitfor 'grep -q closed out'
check "Copy at hour 2" 'grep -qx "Copy failed. London Station is closed." out && [ ! -e $copy ]'
start 5; click Goodbye!
check "Goodbye! shows its box" "waitfor '$boxup'"
start 1 nofile; click Copy; waitfor 'grep -q New out'
check "Copy without FileA.txt" 'grep -qx "Copy status:FAILED" out'
echo "$passed passed, $failed failed"
[ $failed = 0 ]
