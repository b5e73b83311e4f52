-- WL 全局表
create table if not exists WL_PROVINCE(ID numeric primary key, NAME text);
create table if not exists WL_CITY(ID numeric primary key, NAME text, PROVINCEID numeric);
create table if not exists WL_COMPANY(ID integer primary key autoincrement, NAME text, CITYID numeric, ADDRESS text);
create table if not exists WL_POWERTYPE(ID integer primary key autoincrement, NAME text);
create table if not exists WL_POWER(ID integer primary key autoincrement, NAME text, POWERTYPEID integer);
create table if not exists WL_PPK(ID integer primary key autoincrement, NAME text);
