#!/usr/bin/env bash
# Start: builds the device stand-in and the host stand-in, starts the device stand-in on 127.0.0.1:9110 and the host
# with the driver loaded (under Xvfb when there is no display). Arguments go to the host, e.g. --screen RCMethodUI.
set -e
cd "$(dirname "$0")/../.."
dotnet build stubs/GC7890Device/GC7890Device.csproj -c Release -nologo -v q
dotnet build stubs/Host/GC7890Host.csproj -c Release -nologo -v q
mono stubs/GC7890Device/bin/Release/net48/GC7890Device.exe 9110 &
device=$!
trap 'kill $device 2>/dev/null' EXIT
cd stubs/Host/bin/Release/net48
if [ -n "$DISPLAY" ]; then
  mono GC7890Host.exe "$@"
else
  xvfb-run -a -s "-screen 0 1280x1024x24" mono GC7890Host.exe "$@"
fi
