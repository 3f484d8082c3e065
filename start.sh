#!/bin/sh
# Builds FilesApp and serves it at http://127.0.0.1:8080/WebForm1.aspx
cd "$(dirname "$0")" && dotnet build src/FilesApp || exit 1
nginx -c "$PWD/nginx.conf"
exec fastcgi-mono-server4 /applications=/:"$PWD/src/FilesApp" /socket=tcp:127.0.0.1:9000
