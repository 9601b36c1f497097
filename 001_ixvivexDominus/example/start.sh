#!/usr/bin/env bash
# Starts the Dominus example under Mono against the stand-ins on 127.0.0.1: the SqlServer stand-in at the port of
# the Padrao connection string and the Servicos stand-in (VersaoSistema) at the port of the service URL, both read
# from Dominus.exe.config; builds first if needed and stops the stand-ins once the program has closed.
set -e
cd "$(dirname "$0")/../.."
if [ -z "$DISPLAY" ]; then
    exec xvfb-run -a bash "$0" "$@"
fi
export LANG=pt_BR.UTF-8 MONO_IOMAP=all
bin=001_ixvivexDominus/example/bin/Debug/net48
sqlserver=stubs/SqlServer/bin/Debug/net48
servicos=stubs/Servicos/bin/Debug/net48
dotnet build 001_ixvivexDominus/example/Dominus.csproj -v q -nologo
dotnet build stubs/SqlServer/SqlServer.csproj -v q -nologo
dotnet build stubs/Servicos/Servicos.csproj -v q -nologo
portaSql=$(sed -n 's|.*name="Padrao" connectionString="Data Source=127.0.0.1,\([0-9]*\);.*|\1|p' $bin/Dominus.exe.config)
portaServicos=$(sed -n 's|.*<value>http://127.0.0.1:\([0-9]*\)/VersaoSistema.asmx</value>.*|\1|p' $bin/Dominus.exe.config)

mono $sqlserver/SqlServer.exe "$portaSql" &
pidSql=$!
mono $servicos/Servicos.exe "$portaServicos" &
pidServicos=$!
trap 'kill $pidSql $pidServicos 2>/dev/null' EXIT
sleep 2

cd $bin
mono Dominus.exe "$@"
