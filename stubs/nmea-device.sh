#!/bin/bash
# Stand-in for a serial NMEA device (a device is not rebuilt); not part of the program.
# Makes a socat pty pair, prints the path the program opens as its port, and writes the lines of
# FILE into the other end, CRLF-terminated, at LINES_PER_SECOND, over and over until Ctrl-C.
# Builds ptyfix.c into /tmp/ptyfix.so: the program must run with it preloaded (Mono's SerialPort
# sets DTR/RTS, which a pty refuses). Two channels: run it twice with different NAMEs.
# Usage: stubs/nmea-device.sh FILE [LINES_PER_SECOND] [NAME]
file=$1
rate=${2:-2}
name=${3:-A}
if [ ! -f "$file" ]; then
    echo "usage: $0 FILE [LINES_PER_SECOND] [NAME]" >&2
    exit 1
fi
lib=/tmp/ptyfix.so
src=$(dirname "$0")/ptyfix.c
if [ ! "$lib" -nt "$src" ]; then
    gcc -shared -fPIC -o "$lib" "$src" -ldl || exit 1
fi
port=/tmp/nmea-$name
dev=/tmp/nmea-$name.in
rm -f "$port" "$dev"
socat pty,raw,echo=0,link="$port" pty,raw,echo=0,link="$dev" &
socatPid=$!
trap 'kill $socatPid 2>/dev/null' EXIT
while [ ! -e "$port" ] || [ ! -e "$dev" ]; do sleep 0.1; done
echo "Port path: $port"
echo "Start the program with: LD_PRELOAD=$lib MONO_IOMAP=all mono bin/Debug/net48/GraphLog.exe"
delay=$(awk -v r="$rate" 'BEGIN { print 1 / r }')
exec 3> "$dev"
while true; do
    while IFS= read -r line || [ -n "$line" ]; do
        printf '%s\r\n' "${line%$'\r'}" >&3
        sleep "$delay"
    done < "$file"
done
