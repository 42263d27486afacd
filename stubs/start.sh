#!/usr/bin/env bash
# Starts the stand-in reader with the given arguments ([--keyboard] [text ...]), then the program; stops the reader after.
cd "$(dirname "$0")/.." || exit 1
. stubs/setup.sh || exit 1
dotnet build src -c Release -nologo -v q || exit 1
mono "$DPM_READER" "$@" &
reader=$!
mono src/bin/Release/net48/DpmTool.exe
kill $reader 2>/dev/null
wait $reader 2>/dev/null
