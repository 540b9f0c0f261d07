#!/bin/sh
# Sets this machine up for the program and its tests, and starts the services they need:
# MariaDB with db/schema.sql and stubs/cloud/seed.sql (loaded anew with --reset, or when the base is
# missing), the cloud stand-in on 127.0.0.1:8080, the mail sink on 127.0.0.1:2525 (mails kept in
# /tmp/horaire-mail) and a display (Xvfb :99). Idempotent. HORAIRE_DB and HORAIRE_PORT give
# another database and port to the stand-in (stubs/run.sh takes the same port).
set -e
cd "$(dirname "$0")/.."
db=${HORAIRE_DB:-horaire} port=${HORAIRE_PORT:-8080}
need="mono-devel xvfb mariadb-server php-cli php-mysql python3-aiosmtpd xdg-utils imagemagick locales"
if ! dpkg -s $need >/dev/null 2>&1; then
    apt-get update -q && DEBIAN_FRONTEND=noninteractive apt-get install -y -q $need >/dev/null
fi
# The program runs under fr_BE.UTF-8; without the locale Mono's Encoding.Default is ASCII.
if ! locale -a | grep -q "fr_BE.utf8"; then
    sed -i 's/^# *fr_BE.UTF-8 UTF-8/fr_BE.UTF-8 UTF-8/' /etc/locale.gen && locale-gen >/dev/null
fi
if ! mariadb-admin ping >/dev/null 2>&1; then
    mkdir -p /run/mysqld && chown mysql:mysql /run/mysqld
    (mysqld_safe >/dev/null 2>&1 &)
    for i in $(seq 60); do mariadb-admin ping >/dev/null 2>&1 && break; sleep 1; done
fi
if [ "$1" = "--reset" ] || ! mariadb -e "USE $db" 2>/dev/null; then
    mariadb -e "DROP DATABASE IF EXISTS $db; CREATE DATABASE $db CHARACTER SET utf8mb4;
        CREATE USER IF NOT EXISTS horaire@localhost IDENTIFIED BY 'horaire';
        GRANT ALL ON $db.* TO horaire@localhost;"
    cat db/schema.sql stubs/cloud/seed.sql | mariadb $db
fi
if ! pgrep -f "php -S 127.0.0.1:$port" >/dev/null; then
    (HORAIRE_DB=$db nohup php -S 127.0.0.1:$port -t stubs/cloud >/tmp/horaire-cloud-$port.log 2>&1 &)
fi
if ! pgrep -f "aiosmtpd -n -l 127.0.0.1:2525" >/dev/null; then
    (nohup /usr/bin/python3 -m aiosmtpd -n -l 127.0.0.1:2525 -c aiosmtpd.handlers.Mailbox /tmp/horaire-mail \
        >/tmp/horaire-mail.log 2>&1 &)
fi
if ! pgrep -f "Xvfb :99" >/dev/null; then
    (nohup Xvfb :99 -screen 0 1600x1000x24 >/tmp/horaire-xvfb.log 2>&1 &)
fi
sleep 1
