create table class (classid integer primary key autoincrement, classname text, id integer, img text, ordernumber integer default 0);
create table wenzhang (wenzhangid integer primary key autoincrement, title text, content text, content1 text, img1 text, img2 text, t1 text, t2 text,
  id1 integer, id2 integer, id3 integer default 0, dj integer default 0, ordernumber integer default 0, addtime datetime default current_timestamp);
create table webinfo (name text, keywords text, description text, company text, address text, tel text, fax text, email text, qq text,
  content text, img1 text, smtp text, username text, pwd text, email9 text);
create table youqing (youqingid integer primary key autoincrement, title text, img text, url text, lb text, ordernumber integer default 0);
create table feedback (feedbackid integer primary key autoincrement, lxr text, tel text, email text, company text, content text, addtime datetime,
  flag integer not null default 0);
