#!/bin/bash
# Stands in for a GPS receiver on a USB serial port: makes a pseudo-terminal linked as PORT
# (default /dev/ttyUSB0, a name Mono's SerialPort.GetPortNames lists) and writes the sentences of
# FILE (default sample.nmea beside this script; its lines starting with $) to it in a loop, CRLF
# ended and spread over about a second per round, like a receiver sending one fix a second.
# Runs in the foreground until Ctrl-C or kill; add & to run it in the background.
# The program opening the port needs LD_PRELOAD=stubs/lib/libttyshim.so (stubs/env.sh sets it).
# Usage: gps-standin.sh [FILE] [PORT]
FILE="${1:-$(dirname "$0")/sample.nmea}"
PORT="${2:-/dev/ttyUSB0}"
COUNT=$(grep -c '^\$' "$FILE") || { echo "no sentences in $FILE" >&2; exit 1; }
DELAY=$(awk "BEGIN { print 1 / $COUNT }")

feed() {
    while :; do
        grep '^\$' "$FILE" | while IFS= read -r line; do
            printf '%s\r\n' "${line%$'\r'}"
            sleep "$DELAY"
        done || return
    done
}

# socat only writes to the pty (-u), so it keeps running while no program has the port open.
feed | socat -u STDIN "PTY,link=$PORT,rawer" &
SOCAT=$!
trap 'kill $SOCAT 2>/dev/null; wait $SOCAT' EXIT INT TERM
echo "GPS stand-in on $PORT ($FILE)"
wait $SOCAT
