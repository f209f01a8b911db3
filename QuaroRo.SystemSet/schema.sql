-- 数据清理 (frmdbclaer) 所用的表, SQLite: sqlite3 store.db < schema.sql
create table member (id integer primary key, mbalance numeric, mpoint numeric, cisu integer);
create table deposit (id integer primary key);
create table jifen (id integer primary key);
create table pays (id integer primary key);
create table paydetails (id integer primary key);
create table items (id integer primary key, iamount numeric);
create table itemskc (id integer primary key);
create table wastebook (id integer primary key);
create table emp_money (id integer primary key);
