CREATE TABLE boost (id COUNTER PRIMARY KEY, url TEXT(255), title TEXT(255), front TEXT(255), back TEXT(255), sold INTEGER, tipqty INTEGER, status TEXT(255), price TEXT(255))
