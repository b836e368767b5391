-- The tests' own rows, loaded after web/App_Data/schema.sql into a fresh data.db.
insert into webinfo values ('示例公司网站', '机床,刀具', '专业机床制造', '示例机床公司', '北京路1号', '010-1234', '010-5678', 'info@example.com', '12345',
  '版权所有', 'logo.png', '127.0.0.1', 'site@example.com', 'secret', 'owner@example.com');
insert into class (classid, classname, id, img) values (1, '关于我们', 0, 'about.jpg'), (2, '产品中心', 0, ''), (4, '新闻中心', 0, ''),
  (5, '联系我们', 0, 'contact.jpg'), (6, '图片中心', 0, ''), (10, '公司简介', 1, ''), (11, '企业文化', 1, 'culture.jpg'), (20, '机床', 2, ''),
  (21, '刀具', 2, ''), (22, '数控机床', 20, ''), (23, '普通机床', 20, ''), (40, '公司新闻', 4, ''), (41, '行业新闻', 4, ''), (50, '联系方式', 5, ''), (60, '厂房', 6, '');
insert into youqing (title, img, url, lb) values ('横幅一', 'banner1.jpg', 'about.aspx', '首页banner'), ('横幅二', 'banner2.jpg', 'product.aspx', '首页banner'),
  ('友情链接', 'friend.jpg', 'friend.html', '友情链接');
insert into wenzhang (wenzhangid, title, content, content1, id1, id2) values (1, '公司简介', '<p>我们是示例机床公司</p>', '简介摘要', 1, 10),
  (2, '联系方式', '电话 010-1234', '', 5, 50);
with recursive n(i) as (select 3 union all select i + 1 from n where i < 9)
insert into wenzhang (wenzhangid, title, content, id1, id2, addtime) select i, '新闻' || i, '第' || i || '条新闻', 4, 40, '2026-03-0' || i || ' 08:00:00' from n;
insert into wenzhang (wenzhangid, title, content, id1, id2) values (10, '行业新闻十的标题很长很长很长要在最新新闻里截短', '<b>行业</b>动态', 4, 41);
with recursive n(i) as (select 11 union all select i + 1 from n where i < 18)
insert into wenzhang (wenzhangid, title, content, img1, id1, id2, id3)
  select i, case when i < 14 then '数控车床' when i < 16 then '普通铣床' else '刀具' end || i, '产品' || i, 'product' || i || '.jpg', 2,
    case when i < 16 then 20 else 21 end, case when i < 14 then 22 when i < 16 then 23 else 0 end from n;
update wenzhang set img2 = 'big11.jpg', content1 = '参数11', t1 = '型号11', t2 = '产地11' where wenzhangid = 11;
with recursive n(i) as (select 19 union all select i + 1 from n where i < 28)
insert into wenzhang (wenzhangid, title, img1, id1, id2) select i, '照片' || i, 'photo' || i || '.jpg', 6, 60 from n;
with recursive n(i) as (select 1 union all select i + 1 from n where i < 8)
insert into feedback (lxr, content, addtime, flag) select '客户' || i, '留言' || i, '2026-05-0' || i || ' 09:00:00', i < 8 from n;
