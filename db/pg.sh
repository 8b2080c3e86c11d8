#!/usr/bin/env bash
# The project's own PostgreSQL cluster, kept in .pgdata-PORT/ at the repository root.
#
#   db/pg.sh start  [PORT]   create the cluster if missing (role insuser, database insidebankdb,
#                            db/schema.sql loaded), start it on 127.0.0.1:PORT; no-op if running
#   db/pg.sh stop   [PORT]   stop it (no-op if not running)
#   db/pg.sh reset  [PORT]   start it if needed, drop and recreate insidebankdb from db/schema.sql
#   db/pg.sh status [PORT]   say whether it runs
#
# PORT defaults to $PGPORT, else 5432. PG_BINDIR may name the PostgreSQL bin folder
# (default: the newest /usr/lib/postgresql/*/bin). Run as root, the server runs as the
# "postgres" OS user; run as another user, it runs as that user.
set -euo pipefail

DB_NAME=insidebankdb
DB_USER=insuser
HOST=127.0.0.1

die() { echo "db/pg.sh: $*" >&2; exit 1; }
say() { echo "db/pg.sh: $*"; }

usage() {
    echo "usage: db/pg.sh start|stop|reset|status [PORT]" >&2
    exit 2
}

[ $# -ge 1 ] || usage
CMD=$1
PORT=${2:-${PGPORT:-5432}}
case "$PORT" in
    ''|*[!0-9]*) die "bad port '$PORT'" ;;
esac
[ "$PORT" -ge 1 ] && [ "$PORT" -le 65535 ] || die "bad port '$PORT'"

SCRIPT_DIR=$(cd "$(dirname "${BASH_SOURCE[0]}")" && pwd -P)
ROOT=$(cd "$SCRIPT_DIR/.." && pwd -P)
SCHEMA=$SCRIPT_DIR/schema.sql
DATA=$ROOT/.pgdata-$PORT
LOGFILE=$DATA/server.log

# --- PostgreSQL binaries --------------------------------------------------------------
if [ -z "${PG_BINDIR:-}" ]; then
    for d in $(ls -d /usr/lib/postgresql/*/bin 2>/dev/null | sort -V -r); do
        if [ -x "$d/initdb" ] && [ -x "$d/pg_ctl" ]; then PG_BINDIR=$d; break; fi
    done
fi
if [ -z "${PG_BINDIR:-}" ] && command -v pg_ctl >/dev/null 2>&1; then
    PG_BINDIR=$(dirname "$(command -v pg_ctl)")
fi
[ -n "${PG_BINDIR:-}" ] && [ -x "$PG_BINDIR/initdb" ] \
    || die "PostgreSQL server binaries not found (apt-get install postgresql, or set PG_BINDIR)"
PSQL=$PG_BINDIR/psql
PG_CTL=$PG_BINDIR/pg_ctl
INITDB=$PG_BINDIR/initdb
PG_ISREADY=$PG_BINDIR/pg_isready

# --- who runs the server ------------------------------------------------------------
if [ "$(id -u)" -eq 0 ]; then
    PGOSUSER=postgres
    id "$PGOSUSER" >/dev/null 2>&1 || die "OS user '$PGOSUSER' does not exist (apt-get install postgresql)"
    as_pg() { (cd / && runuser -u "$PGOSUSER" -- "$@"); }
else
    PGOSUSER=$(id -un)
    as_pg() { (cd / && "$@"); }
fi

# The unix socket lives in the data folder; a socket path is limited to about 107 bytes,
# so with a very long repository path the server listens on TCP only.
SOCKET_PATH="$DATA/.s.PGSQL.$PORT"
if [ ${#SOCKET_PATH} -le 100 ]; then
    SOCKET_DIRS=$DATA
else
    SOCKET_DIRS=
fi

# Client calls always go over TCP to 127.0.0.1 (trust), as the superuser role.
psql_as() {  # psql_as ROLE DB args...
    local role=$1 db=$2; shift 2
    PGCONNECT_TIMEOUT=10 "$PSQL" -X -q -h "$HOST" -p "$PORT" -U "$role" -d "$db" -v ON_ERROR_STOP=1 "$@"
}

is_running() {
    [ -f "$DATA/PG_VERSION" ] && as_pg "$PG_CTL" -D "$DATA" status >/dev/null 2>&1
}

port_in_use() {
    (exec 3<>"/dev/tcp/$HOST/$PORT") 2>/dev/null
}

# The postgres OS user must be able to reach the data folder. If an ancestor folder of the
# repository (e.g. /root) blocks it, give that user search (x) permission on it only.
ensure_reachable() {
    [ "$(id -u)" -eq 0 ] || return 0
    as_pg test -x "$ROOT" 2>/dev/null && return 0
    local d=/ part rest=${ROOT#/}
    while :; do
        if ! as_pg test -x "$d" 2>/dev/null; then
            if command -v setfacl >/dev/null 2>&1 && setfacl -m "u:$PGOSUSER:x" "$d" 2>/dev/null; then
                say "granted search permission on $d to OS user $PGOSUSER (ACL) so it can reach $DATA"
            else
                chmod o+x "$d" || die "OS user $PGOSUSER cannot reach $d and it cannot be opened up"
                say "made $d searchable (o+x) so OS user $PGOSUSER can reach $DATA"
            fi
        fi
        [ -z "$rest" ] && break
        part=${rest%%/*}
        if [ "$part" = "$rest" ]; then rest=; else rest=${rest#*/}; fi
        if [ "$d" = / ]; then d=/$part; else d=$d/$part; fi
    done
    as_pg test -x "$ROOT" || die "OS user $PGOSUSER cannot reach $ROOT"
}

create_cluster() {
    say "creating cluster in $DATA"
    ensure_reachable
    mkdir -p "$DATA"
    if [ "$(id -u)" -eq 0 ]; then chown "$PGOSUSER": "$DATA"; fi
    chmod 700 "$DATA"
    local out
    if ! out=$(as_pg "$INITDB" -D "$DATA" -U postgres --auth=trust --encoding=UTF8 --locale=C 2>&1); then
        echo "$out" >&2
        die "initdb failed"
    fi
    # the server itself is confined to loopback; these also apply to a plain "pg_ctl start"
    cat >>"$DATA/postgresql.conf" <<EOF

# set by db/pg.sh
listen_addresses = '$HOST'
port = $PORT
EOF
}

start_server() {
    ensure_reachable
    say "starting PostgreSQL on $HOST:$PORT (data $DATA, log $LOGFILE)"
    if ! as_pg "$PG_CTL" -D "$DATA" -l "$LOGFILE" -w -t 60 \
            -o "-c listen_addresses=$HOST -p $PORT -c unix_socket_directories='$SOCKET_DIRS'" start >/dev/null; then
        tail -n 20 "$LOGFILE" >&2 2>/dev/null || true
        die "the server did not start (see $LOGFILE)"
    fi
    local i
    for i in $(seq 1 60); do
        if "$PG_ISREADY" -q -h "$HOST" -p "$PORT" -t 2 2>/dev/null \
           && psql_as postgres postgres -tAc 'select 1' >/dev/null 2>&1; then
            return 0
        fi
        sleep 1
    done
    die "the server does not accept connections on $HOST:$PORT (see $LOGFILE)"
}

load_database() {
    say "creating database $DB_NAME (owner $DB_USER) from db/schema.sql"
    psql_as postgres postgres -c "CREATE DATABASE $DB_NAME OWNER $DB_USER ENCODING 'UTF8' TEMPLATE template0" \
        || die "could not create database $DB_NAME"
    if ! PGCLIENTENCODING=UTF8 psql_as "$DB_USER" "$DB_NAME" -f "$SCHEMA" >/dev/null; then
        psql_as postgres postgres -c "DROP DATABASE IF EXISTS $DB_NAME WITH (FORCE)" >/dev/null 2>&1 || true
        die "loading $SCHEMA failed; database $DB_NAME dropped"
    fi
}

ensure_role_and_database() {
    local has_role has_db
    has_role=$(psql_as postgres postgres -tAc "select 1 from pg_roles where rolname = '$DB_USER'")
    if [ "$has_role" != 1 ]; then
        say "creating role $DB_USER"
        psql_as postgres postgres -c "CREATE ROLE $DB_USER LOGIN SUPERUSER" >/dev/null
    fi
    has_db=$(psql_as postgres postgres -tAc "select 1 from pg_database where datname = '$DB_NAME'")
    if [ "$has_db" != 1 ]; then
        load_database
    fi
}

cmd_start() {
    [ -f "$SCHEMA" ] || die "missing $SCHEMA"
    if is_running; then
        say "already running on $HOST:$PORT ($DATA)"
        ensure_role_and_database
        return 0
    fi
    if port_in_use; then
        die "something else already listens on $HOST:$PORT (not this project's cluster in $DATA); stop it or choose another port"
    fi
    if [ ! -f "$DATA/PG_VERSION" ]; then
        if [ -e "$DATA" ] && [ -n "$(ls -A "$DATA" 2>/dev/null)" ]; then
            die "$DATA exists but holds no cluster; remove it and try again"
        fi
        create_cluster
    fi
    start_server
    ensure_role_and_database
    say "ready: host=$HOST port=$PORT database=$DB_NAME user=$DB_USER"
}

cmd_stop() {
    if ! is_running; then
        say "not running ($DATA)"
        return 0
    fi
    as_pg "$PG_CTL" -D "$DATA" -m fast -w -t 60 stop >/dev/null || die "could not stop the server in $DATA"
    say "stopped ($DATA)"
}

cmd_reset() {
    [ -f "$SCHEMA" ] || die "missing $SCHEMA"
    is_running || cmd_start >/dev/null
    psql_as postgres postgres -c "DROP DATABASE IF EXISTS $DB_NAME WITH (FORCE)" >/dev/null \
        || die "could not drop database $DB_NAME"
    ensure_role_and_database
    say "database $DB_NAME reset from db/schema.sql"
}

cmd_status() {
    if is_running; then
        say "running on $HOST:$PORT ($DATA)"
    else
        say "not running ($DATA)"
        return 3
    fi
}

case "$CMD" in
    start)  cmd_start ;;
    stop)   cmd_stop ;;
    reset)  cmd_reset ;;
    status) cmd_status ;;
    *) usage ;;
esac
