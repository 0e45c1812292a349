#!/usr/bin/env bash
# Runs the built program on the X display and checks its jobs: start, render blue, Escape.
passed=0 failed=0
check() { if eval "$2"; then passed=$((passed + 1)); else failed=$((failed + 1)); echo "FAIL: $1"; fi; }

mono bin/Debug/net48/Nanoneer.exe & pid=$!
for i in $(seq 30); do
	window=$(xdotool search --name '^Nanoneer v\.0\.1$' | head -1); [ -n "$window" ] && break
	sleep 0.5
done
check 'window "Nanoneer v.0.1" opens' '[ -n "$window" ]'
eval "$(xdotool getwindowgeometry --shell "$window")"
sleep 1
check 'window is blue' 'import -window root -depth 8 -crop 1x1+$((X + 50))+$((Y + 50)) txt:- | grep -q "#0000FF"'
xdotool windowfocus "$window"
xdotool key a
sleep 1
check 'another key leaves it open' 'kill -0 $pid'
xdotool key Escape
for i in $(seq 20); do kill -0 $pid 2>/dev/null || break; sleep 0.5; done
kill $pid 2>/dev/null
wait $pid
status=$?
check 'Escape ends it with 0' '[ $status = 0 ]'
echo "$passed passed, $failed failed"
[ $failed = 0 ]
