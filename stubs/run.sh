#!/usr/bin/env bash
# Starts the book's server stand-in, then the app in the platform stand-in with http_proxy pointing at it.
set -e
cd "$(dirname "$0")"
dotnet build FormsHost -nologo -v q >&2
dotnet build BookServer -nologo -v q >&2
dotnet BookServer/bin/Debug/net10.0/BookServer.dll & trap "kill $!" EXIT
until curl -s -x http://127.0.0.1:8089 http://www.articles.example/ >/dev/null; do sleep 0.2; done
http_proxy=http://127.0.0.1:8089 dotnet FormsHost/bin/Debug/net10.0/FormsHost.dll
