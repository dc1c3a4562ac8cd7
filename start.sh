#!/usr/bin/env bash
cd "$(dirname "$0")"
dotnet build QuasaLia -v q || exit 1
fastcgi-mono-server4 /applications=/:src /socket=tcp:127.0.0.1:9000 &
nginx -p "$PWD" -c nginx.conf
