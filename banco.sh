#!/bin/bash
# Prepares MariaDB for dllUtilPeldazo, as root: installs and starts it, creates the database
# peldazo and its user, and loads the schema. Running it again keeps the data.
set -e
if [ ! -x /usr/sbin/mariadbd ]
then
    apt-get update
    DEBIAN_FRONTEND=noninteractive apt-get install -y mariadb-server
fi
service mariadb start
mariadb -e "CREATE DATABASE IF NOT EXISTS peldazo;
  CREATE USER IF NOT EXISTS 'peldazo'@'localhost' IDENTIFIED BY 'peldazo';
  GRANT ALL ON peldazo.* TO 'peldazo'@'localhost';"
mariadb peldazo < "$(dirname "$0")/src/Mod_Banco/peldazo.sql"
