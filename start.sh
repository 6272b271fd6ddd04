#!/usr/bin/env bash
# Builds the tool and the stand-ins, starts the stand-in service, lays PosData/Down.pos and the
# stand-in front-end (as MILELOR.Cloud.POS.exe, or the name given as $1) into the tool's folder,
# and runs the tool under Mono. Needs a display (DISPLAY, or run it inside xvfb-run).
set -e
cd "$(dirname "$0")"
for p in src stubs/PosService; do dotnet build -c Release -v q -nologo "$p" >/dev/null; done
app=src/bin/Release/net48
mkdir -p "$app/PosData"
[ -f "$app/PosData/Down.pos" ] || : > "$app/PosData/Down.pos"
front="$app/${1:-MILELOR.Cloud.POS.exe}"
[ -f "$front" ] || cc -O2 -o "$front" stubs/PosFront/PosFront.c
mono stubs/PosService/bin/Release/net48/PosService.exe http://127.0.0.1:8724/Service.svc &
service=$!
trap 'kill $service' EXIT
sleep 1
cd "$app" && mono MILELOR.Cloud.DownLoad.exe
