#!/usr/bin/env bash
# Starts the back office at http://127.0.0.1:8080/: the SQL Server stand-in (stubs/SqlServer) on
# run/FENNEZA.db (created from db/FENNEZA.sql when new), fastcgi-mono-server4 and nginx.
# Build first: dotnet build FENNEZA.csproj. Stop with ./stop.sh.
set -euo pipefail
cd "$(dirname "$0")"
ROOT=$(pwd)
mkdir -p run/tmp
dotnet build stubs/SqlServer -c Release -o run/sqlserver -v q -nologo > run/sqlserver-build.log
nohup dotnet run/sqlserver/SqlServer.dll 1433 run/FENNEZA.db db/FENNEZA.sql > run/sqlserver.log 2>&1 &
echo $! > run/sqlserver.pid
nohup fastcgi-mono-server4 --applications=/:"$ROOT/FENNEZA.Admin" --socket=tcp:127.0.0.1:9000 \
  --logfile="$ROOT/run/fastcgi.log" --loglevels=Standard > run/fastcgi.out 2>&1 &
echo $! > run/fastcgi.pid
nginx -p "$ROOT/run/" -c "$ROOT/host/nginx.conf"
for i in $(seq 60); do
  (echo > /dev/tcp/127.0.0.1/1433) 2>/dev/null && (echo > /dev/tcp/127.0.0.1/9000) 2>/dev/null && break
  sleep 1
done
curl -s -o /dev/null --max-time 120 http://127.0.0.1:8080/Login.aspx || true   # first request compiles the views
echo "FENNEZA back office at http://127.0.0.1:8080/Login.aspx (admin / admin)"
