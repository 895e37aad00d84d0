#!/bin/bash
# Builds if needed and starts the program against the stand-ins (data in stubs/data/).
# Start arguments (UserName=... Password=... Server=... Port=...) log in at once.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build Framework.csproj >/dev/null
out=bin/Debug/net48
export LANG=C.UTF-8 MONO_IOMAP=all MVS_STUB_DATA="${MVS_STUB_DATA:-$PWD/stubs/data}"
cd "$out"
if [ -z "${DISPLAY:-}" ]; then
    exec xvfb-run -a -s "-screen 0 1280x1024x24" mono Framework.exe "$@"
fi
exec mono Framework.exe "$@"
