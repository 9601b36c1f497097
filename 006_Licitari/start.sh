#!/usr/bin/env bash
# Starts Licitari under Mono against the Servicos stand-in (the WSLicitari web service) on 127.0.0.1 at the
# port of the WSLicitariSoap endpoint in Licitari.exe.config; builds first if needed, stops the stand-in
# once the program has closed (a program restarted by Application.Restart included).
set -e
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a bash "$0" "$@"
fi
cd "$(dirname "$0")/.."
export LANG=pt_BR.UTF-8 MONO_IOMAP=all
bin=006_Licitari/src/bin/Debug/net48
servicos=stubs/Servicos/bin/Debug/net48
if [ ! -f $bin/Licitari.exe ] || [ -n "$(find 006_Licitari/src 003_ixvivexReport/src 004_ixvivexUtil/src 007_ixvivexDados/src 008_ixvivexMaskDate/src 002_ixvivexFuncoes/src stubs/DotNetBar stubs/FastReport stubs/WebBrowser -newer $bin/Licitari.exe -type f ! -path '*/bin/*' ! -path '*/obj/*' | head -1)" ]; then
    dotnet build 006_Licitari/src/Licitari.csproj -v q -nologo
fi
if [ ! -f $servicos/Servicos.exe ] || [ -n "$(find stubs/Servicos -newer $servicos/Servicos.exe -type f ! -path '*/bin/*' ! -path '*/obj/*' | head -1)" ]; then
    dotnet build stubs/Servicos/Servicos.csproj -v q -nologo
fi
porta=$(sed -n 's|.*address="http://127.0.0.1:\([0-9]*\)/WSLicitari.asmx".*|\1|p' $bin/Licitari.exe.config)

mono $servicos/Servicos.exe "$porta" &
pidServicos=$!
trap 'kill $pidServicos 2>/dev/null' EXIT

# Application.Restart starts a new mono process in the program's process group: wait for the whole group.
set -m
mono $bin/Licitari.exe "$@" &
grupo=$!
set +m
while kill -0 -- -$grupo 2>/dev/null; do
    sleep 1
done
