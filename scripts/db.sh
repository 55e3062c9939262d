#!/bin/bash
# MariaDB(3306) と PostgreSQL(5432) を 127.0.0.1 で起動し、minolix ユーザ(パスワード minolix、DB作成可)を作る。
# (pg_signal_backend: テストの drop database ... with (force) が autovacuum を止められるように)
# データフォルダはチェックアウトの外 (MINOLIX_DBDIR、既定 /var/tmp/minolix-db)。起動済みなら何もしない。
set -e
DIR=${MINOLIX_DBDIR:-/var/tmp/minolix-db}
mkdir -p "$DIR"

# MariaDB (innodb_strict_mode=OFF: KISHU_MASTER の行サイズのため)
if ! mysqladmin --protocol=tcp -h127.0.0.1 -P3306 -uroot ping >/dev/null 2>&1; then
	if [ ! -d "$DIR/mariadb/mysql" ]; then
		mariadb-install-db --user=root --datadir="$DIR/mariadb" --auth-root-authentication-method=normal >/dev/null
	fi
	mariadbd --user=root --datadir="$DIR/mariadb" --bind-address=127.0.0.1 --port=3306 \
		--socket="$DIR/mariadb.sock" --innodb-strict-mode=OFF >"$DIR/mariadb.log" 2>&1 &
	for i in $(seq 60); do mysqladmin --protocol=tcp -h127.0.0.1 -P3306 -uroot ping >/dev/null 2>&1 && break; sleep 1; done
	mysql --protocol=tcp -h127.0.0.1 -P3306 -uroot -e "
		CREATE USER IF NOT EXISTS 'minolix'@'%' IDENTIFIED BY 'minolix';
		CREATE USER IF NOT EXISTS 'minolix'@'localhost' IDENTIFIED BY 'minolix';
		GRANT ALL PRIVILEGES ON *.* TO 'minolix'@'%';
		GRANT ALL PRIVILEGES ON *.* TO 'minolix'@'localhost';"
fi

# PostgreSQL
PGBIN=$(ls -d /usr/lib/postgresql/*/bin | sort -V | tail -1)
if ! pg_isready -h 127.0.0.1 -p 5432 >/dev/null 2>&1; then
	if [ ! -f "$DIR/pg/PG_VERSION" ]; then
		mkdir -p "$DIR/pg" && chown postgres "$DIR" "$DIR/pg"
		su postgres -c "$PGBIN/initdb -D $DIR/pg -E UTF8 --locale=C.UTF-8 --auth-local=trust --auth-host=scram-sha-256" >/dev/null
	fi
	su postgres -c "$PGBIN/pg_ctl -D $DIR/pg -l $DIR/pg.log -w -o '-c listen_addresses=127.0.0.1 -p 5432 -k $DIR' start" >/dev/null
	su postgres -c "psql -h $DIR -p 5432 -qc \"DO \\\$\\\$BEGIN IF NOT EXISTS (SELECT FROM pg_roles WHERE rolname='minolix') THEN CREATE ROLE minolix LOGIN CREATEDB PASSWORD 'minolix'; END IF; END\\\$\\\$; GRANT pg_signal_backend TO minolix\""
fi
