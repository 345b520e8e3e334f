#!/usr/bin/env bash
# Starts the register's stand-in (stubs/), runs the example with the key/value pairs given, then
# stops the stand-in. Usage: bash example/run.sh KEY VALUE [KEY VALUE ...]
set -e
cd "$(dirname "$0")/.."
for project in stubs example; do dotnet build $project -c Release -nologo -v q >/dev/null; done
log=$(mktemp)
./mono32.sh stubs/bin/Release/net48/Register.exe >"$log" 2>&1 &
stub=$!
trap 'kill $stub' EXIT
for i in $(seq 60); do grep -q listens "$log" && break; sleep 0.5; done
./mono32.sh example/bin/Release/net48/LanleTix.Example.exe "$@"
