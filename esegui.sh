#!/usr/bin/env bash
# Compila tutto e avvia lo stand-in di SQL Server; poi il programma (bash esegui.sh)
# oppure i test sotto Xvfb (bash esegui.sh test). Alla fine ferma lo stand-in.
set -e
cd "$(dirname "$0")"
dotnet build PelbeFen.slnx -nologo -v q
dotnet stubs/SqlServer/bin/Debug/net10.0/SqlServer.dll &
server=$!
trap 'kill $server' EXIT
until (exec 3<>/dev/tcp/127.0.0.1/1433) 2>/dev/null; do sleep 0.2; done
if [ "$1" = test ]; then
    xvfb-run -a dotnet test PelbeFen.slnx --no-build
else
    mono src/bin/Debug/net48/PelbeFen.exe
fi
