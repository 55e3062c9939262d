#!/bin/bash
# 足りないものを入れ(root、apt-get)、MariaDB と PostgreSQL を起動し、ビルドしてテストを走らせる。
set -e
cd "$(dirname "$0")/.."
need=""
for p in mono-devel libgdiplus mariadb-server postgresql; do
	dpkg -s "$p" >/dev/null 2>&1 || need="$need $p"
done
if [ -n "$need" ]; then
	apt-get update -qq
	DEBIAN_FRONTEND=noninteractive apt-get install -y -qq $need
fi
bash scripts/db.sh
dotnet build wminolix/wminolix.csproj
dotnet test tests/minolix.Tests.csproj
