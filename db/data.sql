-- Rows a new site needs (loaded after schema.sql by scripts/db.sh).
-- The administrator admin / admin123: the password is stored the way Login.aspx compares it,
-- DESEncrypt.Encrypt("admin123", 1).

-- Site settings read through GALVATRAConfig.GetValName(valname). SysSetting.aspx shows one tab per groupid (1..8,
-- AdminPage.Keys = number of groups + 1); pid orders a tab; content is the label, str the hint (or the header text
-- of an isline=1 row); valtype picks the input (string, password, text, int, font, bool, select, selectkey);
-- bottonname holds the bool labels "yes,no" or the selectkey options "value|label,...".
INSERT INTO `config` (`id`, `pid`, `valname`, `content`, `str`, `value`, `valtype`, `bottonname`, `groupid`, `isline`, `isselect`) VALUES
  (1, 1, 'sitename', '网站名称', '网站的名称，显示在页面标题与邮件中', '加尔瓦特拉企业网站', 'string', '', 1, 0, ''),
  (2, 2, 'domain', '网站网址', '以 http:// 开头并以 / 结尾，访问地址不含此网址时跳转到此网址', 'http://127.0.0.1:8080/', 'string', '', 1, 0, ''),
  (3, 3, 'default_lng', '后台默认语言', '管理员登录后默认管理的语言', 'cn', 'select', '', 1, 0, ''),
  (4, 4, 'home_lng', '前台默认语言', '网站首页默认显示的语言', 'cn', 'select', '', 1, 0, ''),
  (5, 5, 'default_templates', '默认模板目录', '没有启用的模板风格时使用 templates 下的此目录', 'default', 'string', '', 1, 0, ''),
  (6, 6, 'is_wap', '手机网站', '开启后手机访问转到手机版页面', '1', 'bool', '开启,关闭', 1, 0, ''),
  (7, 7, 'is_close', '关闭网站', '关闭后前台只显示网站关闭说明', '0', 'bool', '是,否', 1, 0, ''),
  (8, 8, 'close_content', '网站关闭说明', '', '网站正在维护中，请稍后访问。', 'text', '', 1, 0, ''),
  (9, 9, 'announce', '网站公告', '', '', 'text', '', 1, 0, ''),
  (10, 10, 'statistical_code', '统计代码', '第三方统计代码，显示在前台页面中', '', 'text', '', 1, 0, ''),
  (11, 1, 'is_html', '生成静态页', '开启后链接指向生成的静态页', '0', 'bool', '开启,关闭', 2, 0, ''),
  (12, 2, 'is_rewrite', '伪静态链接', '开启后使用重写后的链接（需配置重写规则）', '0', 'bool', '开启,关闭', 2, 0, ''),
  (13, 3, 'file_htmldir', '静态页目录', '网站根目录下的文件夹，以 / 结尾', 'html/', 'string', '', 2, 0, ''),
  (14, 4, 'file_fileex', '静态页扩展名', '不含点号，如 html', 'html', 'string', '', 2, 0, ''),
  (15, 5, 'is_caching', '数据缓存', '', '0', 'bool', '开启,关闭', 2, 0, ''),
  (16, 6, 'cache_time', '数据缓存时间', '单位：分钟', '10', 'int', '', 2, 0, ''),
  (17, 7, 'is_templatecaching', '模板缓存', '', '0', 'bool', '开启,关闭', 2, 0, ''),
  (18, 8, 'templatecache_time', '模板缓存时间', '单位：分钟', '10', 'int', '', 2, 0, ''),
  (19, 9, 'templates_fileex', '模板文件扩展名', '不含点号，如 html', 'html', 'string', '', 2, 0, ''),
  (20, 1, 'is_adminseccode', '后台登录验证码', '开启后管理员登录需输入图片验证码', '0', 'bool', '开启,关闭', 3, 0, ''),
  (21, 2, 'is_cercode', '后台登录认证码', '开启后管理员登录需输入认证码', '0', 'bool', '开启,关闭', 3, 0, ''),
  (22, 3, 'admin_cercode', '后台认证码', '开启后台登录认证码时登录需填写此码', '123456', 'password', '', 3, 0, ''),
  (23, 4, 'is_log', '记录操作日志', '', '1', 'bool', '开启,关闭', 3, 0, ''),
  (24, 1, 'upfile_dir', '上传目录', '网站根目录下的文件夹，结尾不加 /', 'UploadFile', 'string', '', 4, 0, ''),
  (25, 2, 'upfile_maxsize', '上传文件大小上限', '单位：字节（2097152 即 2MB）', '2097152', 'int', '', 4, 0, ''),
  (26, 3, 'img_issmallpic', '生成缩略图', '上传图片时同时生成缩略图', '0', 'bool', '开启,关闭', 4, 0, ''),
  (27, 4, 'img_width', '缩略图宽度', '单位：像素', '200', 'int', '', 4, 0, ''),
  (28, 5, 'img_height', '缩略图高度', '单位：像素', '150', 'int', '', 4, 0, ''),
  (29, 6, 'img_bgcolor', '缩略图背景色', '如 #FFFFFF', '#FFFFFF', 'font', '', 4, 0, ''),
  (30, 7, 'img_bordcolor', '缩略图边框色', '如 #FFFFFF', '#FFFFFF', 'font', '', 4, 0, ''),
  (31, 8, 'title_water', '', '水印设置', '', '', '', 4, 1, ''),
  (32, 9, 'img_iswater', '图片水印', '上传图片时添加的水印', '0', 'selectkey', '0|不加水印,1|文字水印,2|图片水印', 4, 0, ''),
  (33, 10, 'img_wmt_text', '水印文字', '', '加尔瓦特拉企业网站', 'string', '', 4, 0, ''),
  (34, 11, 'img_wmt_size', '水印文字大小', '单位：像素', '14', 'int', '', 4, 0, ''),
  (35, 12, 'img_wmt_color', '水印文字颜色', '如 #FFFFFF', '#FFFFFF', 'font', '', 4, 0, ''),
  (36, 13, 'img_wmt_pos', '文字水印位置', '', '9', 'selectkey', '1|左上,2|中上,3|右上,4|左中,5|居中,6|右中,7|左下,8|中下,9|右下', 4, 0, ''),
  (37, 14, 'img_wmt_transparent', '文字水印透明度', '1-10，10 为不透明', '8', 'int', '', 4, 0, ''),
  (38, 15, 'img_wmi_file', '水印图片', 'Images 目录下的图片文件名', 'watermark.png', 'string', '', 4, 0, ''),
  (39, 16, 'img_wmi_pos', '图片水印位置', '', '9', 'selectkey', '1|左上,2|中上,3|右上,4|左中,5|居中,6|右中,7|左下,8|中下,9|右下', 4, 0, ''),
  (40, 17, 'img_wmi_transparent', '图片水印透明度', '1-10，10 为不透明', '8', 'int', '', 4, 0, ''),
  (41, 1, 'input_color', '标题默认颜色', '添加文档时标题颜色的默认值，如 #FF0000，留空为默认颜色', '', 'font', '', 5, 0, ''),
  (42, 2, 'input_isdellink', '过滤站外链接', '添加文档时默认勾选“过滤站外链接”', '0', 'bool', '是,否', 5, 0, ''),
  (43, 3, 'input_isdes', '自动提取描述', '描述为空时从内容中提取', '1', 'bool', '是,否', 5, 0, ''),
  (44, 4, 'input_isdescription', '自动提取字数', '自动提取描述的字数', '200', 'int', '', 5, 0, ''),
  (45, 5, 'is_keylink', 'TAG 关键词链接', '保存文档时把 TAG 关键词转换为链接', '0', 'bool', '开启,关闭', 5, 0, ''),
  (46, 1, 'mem_isclose', '会员功能', '关闭后前台会员功能不可用', '1', 'bool', '开启,关闭', 6, 0, ''),
  (47, 2, 'mem_lock', '禁止注册的用户名', '多个用户名用英文逗号分隔', 'admin,administrator', 'text', '', 6, 0, ''),
  (48, 3, 'member_menu', '显示会员导航', '前台导航中显示会员入口', '1', 'bool', '是,否', 6, 0, ''),
  (49, 4, 'enquiry_menu', '显示询价导航', '前台导航中显示询价入口', '1', 'bool', '是,否', 6, 0, ''),
  (50, 5, 'bbs_filter', '留言过滤词', '留言内容中禁止出现的词语，多个用 | 分隔', '', 'text', '', 6, 0, ''),
  (51, 6, 'bbs_username', '留言禁用昵称', '留言昵称中禁止出现的词语，多个用 | 分隔', '管理员', 'text', '', 6, 0, ''),
  (52, 1, 'is_imcall', '在线客服', '前台显示在线客服', '0', 'bool', '开启,关闭', 7, 0, ''),
  (53, 2, 'call_type', '客服显示方式', '', '1', 'selectkey', '1|浮动,2|固定在左侧', 7, 0, ''),
  (54, 3, 'call_position', '浮动位置', '显示方式为浮动时有效', '2', 'selectkey', '1|左侧,2|右侧', 7, 0, ''),
  (55, 4, 'call_style', '客服风格', '', '1', 'selectkey', '1|蓝色,2|绿色,3|紫色', 7, 0, ''),
  (56, 1, 'title_mail', '', '邮件服务器设置', '', '', '', 8, 1, ''),
  (57, 2, 'is_email', '邮件发送', '关闭后不发送邮件', '1', 'bool', '开启,关闭', 8, 0, ''),
  (58, 3, 'smtp_server', 'SMTP 服务器', '可写作 主机:端口，未写端口时为 25', '127.0.0.1:2525', 'string', '', 8, 0, ''),
  (59, 4, 'smtp_username', 'SMTP 用户名', '', 'mailer@example.com', 'string', '', 8, 0, ''),
  (60, 5, 'smtp_password', 'SMTP 密码', '', 'mailer', 'password', '', 8, 0, ''),
  (61, 6, 'mail_send', '发件人邮箱', '', 'noreply@example.com', 'string', '', 8, 0, ''),
  (62, 7, 'admine_mail', '管理员邮箱', '接收留言、表单等通知的邮箱', 'admin@example.com', 'string', '', 8, 0, '');

-- Super administrator group (powerlist "all" passes every powercheck; delclass 1 keeps it from being edited/deleted)
INSERT INTO `admin_powergroup` (`id`, `powername`, `powerlist`, `delclass`) VALUES
  (1, '超级管理员', 'all', 1);

-- Administrator admin; GetModelC matches username, the stored password and isclass = 1
INSERT INTO `admin_member` (`id`, `username`, `password`, `name`, `sex`, `intotime`, `intime`, `outtime`, `ipadd`, `hit`, `powergroup`, `inputclassid`, `isclass`) VALUES
  (1, 'admin', '7B5D6F408F6E87923CF38E3260BFEC1E', '超级管理员', 1, NOW(), NULL, NULL, '127.0.0.1', 0, 1, 1, 1);

-- Language cn (open, not hidden: Top.cs lists isuptype = 0 and isopen = 1)
INSERT INTO `lng` (`id`, `pid`, `lng`, `lngtitle`, `url`, `lockin`, `iswap`, `isopen`, `isuptype`, `ispack`, `packname`, `sitename`, `keyword`, `description`, `copyright`) VALUES
  (1, 1, 'cn', '简体中文', '', 1, 1, 1, 0, 0, '', '加尔瓦特拉企业网站', '企业网站,内容管理', '加尔瓦特拉企业网站', 'Copyright © 加尔瓦特拉企业网站 版权所有');

-- Skin: code is the folder under ~/templates/ (GALVATRASkin.GetDefault takes the isclass = 1 row); lockin 1 = cannot be deleted
INSERT INTO `skin` (`skid`, `name`, `code`, `lockin`, `isclass`, `addtime`) VALUES
  (1, '默认模板', 'default', 1, 1, NOW());

-- Model 1: the article model (lockin 1 = system model)
INSERT INTO `model` (`mid`, `lng`, `modelname`, `pagemax`, `pagesylte`, `isclass`, `lockin`, `isbase`, `istsn`, `isalbum`, `isextid`, `issid`, `isfgid`, `islinkdid`, `isorder`, `ismessage`, `ispurview`, `addtime`) VALUES
  (1, 'cn', '文章模型', 20, 1, 1, 1, 0, 0, 1, 1, 1, 0, 1, 0, 1, 1, NOW());

-- Built-in attributes (mid 0, aid 1..7): columns of document / document_content that model 1 forms show;
-- islockin 0 = cannot be selected for deletion, issys 1 = system attribute
INSERT INTO `model_att` (`aid`, `pid`, `mid`, `typename`, `typeremark`, `attrname`, `inputtype`, `attrvalue`, `attrsize`, `attrrow`, `attrlenther`, `isvalidate`, `validatetext`, `isclass`, `issearch`, `lockin`, `islockin`, `issys`) VALUES
  (1, 1, 0, '标题', '', 'title', 'string', '', 60, 0, 250, 1, '', 1, 1, 0, 0, 1),
  (2, 2, 0, '副标题', '', 'longtitle', 'string', '', 60, 0, 250, 0, '', 1, 0, 0, 0, 1),
  (3, 3, 0, '作者', '', 'author', 'string', '', 20, 0, 60, 0, '', 1, 0, 0, 0, 1),
  (4, 4, 0, '来源', '', 'source', 'string', '', 20, 0, 90, 0, '', 1, 0, 0, 0, 1),
  (5, 5, 0, '缩略图', '', 'pic', 'img', '', 0, 0, 250, 0, '', 1, 0, 0, 0, 1),
  (6, 6, 0, '摘要', '', 'summary', 'text', '', 0, 80, 250, 0, '', 1, 0, 0, 0, 1),
  (7, 7, 0, '内容', '', 'content', 'editor', '', 0, 350, 250, 0, '', 1, 1, 0, 0, 1);

-- Member rank 1 (UserMemberSetting defaults mcid to 1)
INSERT INTO `member_class` (`mcid`, `rankname`, `isinter`, `integra`, `isclass`, `lockin`) VALUES
  (1, '普通会员', 0, 0, 1, 1);

-- Back-office menu. Top level (topmlid 0): one per module, loadfun = the permission type that powercheck(type, name)
-- tests; mlid 1, 2, 5, 7 and 8 are the menuid values Control/TabBotton.cs writes for its module. Second level: a
-- page of the frame (GALVATRAAdminSoft.aspx.cs switch on loadfun), linkurl Index.aspx?loadfun=...; ismenu 1 = shortcut
-- on Home.aspx. Third level: the permission names checked with powercheck, offered as checkboxes by PowerGrupAdd.
INSERT INTO `menulink` (`mlid`, `pid`, `type`, `topmlid`, `menuname`, `linkurl`, `isshow`, `loadfun`, `classname`, `ismenu`) VALUES
  (1, 1, 0, 0, '内容管理', '', 1, 'article', '', 0),
  (5, 2, 0, 0, '互动交流', '', 1, 'communicate', '', 0),
  (7, 3, 0, 0, '营销推广', '', 1, 'marketing', '', 0),
  (2, 4, 0, 0, '会员管理', '', 1, 'member', '', 0),
  (3, 5, 0, 0, '订单询价', '', 1, 'order', '', 0),
  (4, 6, 0, 0, '模板管理', '', 1, 'templates', '', 0),
  (8, 7, 0, 0, '系统管理', '', 1, 'system', '', 0),
  (10, 1, 0, 1, '文档管理', 'Index.aspx?loadfun=articlelist&mid=1', 1, 'articlelist', 'articlelist', 1),
  (11, 2, 0, 1, '栏目管理', 'Index.aspx?loadfun=typelist', 1, 'typelist', 'typelist', 1),
  (12, 3, 0, 1, '专题管理', 'Index.aspx?loadfun=subjectlist', 1, 'subjectlist', '', 0),
  (13, 4, 0, 1, '推荐位管理', 'Index.aspx?loadfun=recomlist', 1, 'recomlist', '', 0),
  (14, 5, 0, 1, '评论管理', 'Index.aspx?loadfun=acmessagelist', 1, 'acmessagelist', '', 0),
  (15, 6, 0, 1, '模型管理', 'Index.aspx?loadfun=modellist', 1, 'modellist', '', 0),
  (20, 1, 0, 5, '广告位管理', 'Index.aspx?loadfun=adverttypelist', 1, 'adverttypelist', '', 0),
  (21, 2, 0, 5, '广告管理', 'Index.aspx?loadfun=advertlist', 1, 'advertlist', 'advertlist', 1),
  (22, 3, 0, 5, '在线客服', 'Index.aspx?loadfun=callinglist', 1, 'callinglist', '', 0),
  (23, 4, 0, 5, '留言板', 'Index.aspx?loadfun=bbstypelist', 1, 'bbstypelist', '', 0),
  (24, 5, 0, 5, '投票调查', 'Index.aspx?loadfun=votetypelist', 1, 'votetypelist', '', 0),
  (25, 6, 0, 5, '自定义表单', 'Index.aspx?loadfun=formlist', 1, 'formlist', '', 0),
  (26, 7, 0, 5, '相册管理', 'Index.aspx?loadfun=albumadminlist', 1, 'albumadminlist', '', 0),
  (27, 8, 0, 5, '文件管理', 'Index.aspx?loadfun=fileadminlist', 1, 'fileadminlist', '', 0),
  (30, 1, 0, 7, '关键词分类', 'Index.aspx?loadfun=seolinktypelist', 1, 'seolinktypelist', '', 0),
  (31, 2, 0, 7, '关键词链接', 'Index.aspx?loadfun=seolinklist', 1, 'seolinklist', '', 0),
  (32, 3, 0, 7, '网站地图', 'Index.aspx?loadfun=seocreate', 1, 'seocreate', '', 0),
  (33, 4, 0, 7, '百度网站地图', 'Index.aspx?loadfun=seobaiducreate', 1, 'seobaiducreate', '', 0),
  (40, 1, 0, 2, '会员列表', 'Index.aspx?loadfun=memberlist', 1, 'memberlist', 'memberlist', 1),
  (41, 2, 0, 2, '会员等级', 'Index.aspx?loadfun=memclasslist', 1, 'memclasslist', '', 0),
  (42, 3, 0, 2, '会员属性', 'Index.aspx?loadfun=memberattlist', 1, 'memberattlist', '', 0),
  (45, 1, 0, 3, '询价管理', 'Index.aspx?loadfun=enquirylist', 1, 'enquirylist', '', 0),
  (50, 1, 0, 4, '模板风格', 'Index.aspx?loadfun=skinlist', 1, 'skinlist', '', 0),
  (51, 2, 0, 4, '模板文件', 'Index.aspx?loadfun=templatelist', 1, 'templatelist', 'templatelist', 1),
  (52, 3, 0, 4, '邮件模板', 'Index.aspx?loadfun=emailtemplatelist', 1, 'emailtemplatelist', '', 0),
  (60, 1, 0, 8, '系统设置', 'Index.aspx?loadfun=syssetting', 1, 'syssetting', 'syssetting', 1),
  (61, 2, 0, 8, '管理员', 'Index.aspx?loadfun=mangerlist', 1, 'mangerlist', '', 0),
  (62, 3, 0, 8, '权限组', 'Index.aspx?loadfun=grouplist', 1, 'grouplist', '', 0),
  (63, 4, 0, 8, '操作日志', 'Index.aspx?loadfun=loglist', 1, 'loglist', '', 0),
  (64, 5, 0, 8, '菜单管理', 'Index.aspx?loadfun=menulinklist', 1, 'menulinklist', '', 0),
  (65, 6, 0, 8, '子菜单管理', 'Index.aspx?loadfun=menulinkclist', 1, 'menulinkclist', '', 0),
  (66, 7, 0, 8, '语言管理', 'Index.aspx?loadfun=languagelist', 1, 'languagelist', '', 0),
  (67, 8, 0, 8, '语言包', 'Index.aspx?loadfun=lanpacklist', 1, 'lanpacklist', '', 0),
  (100, 1, 0, 10, '文档编辑', '', 1, 'docedit', '', 0),
  (101, 2, 0, 10, '文档同步', '', 1, 'synchro', '', 0),
  (102, 1, 0, 11, '添加栏目', '', 1, 'typeadd', '', 0),
  (103, 2, 0, 11, '编辑栏目', '', 1, 'typeedit', '', 0),
  (104, 3, 0, 11, '删除栏目', '', 1, 'deltype', '', 0),
  (105, 1, 0, 12, '编辑专题', '', 1, 'subedit', '', 0),
  (106, 2, 0, 12, '删除专题', '', 1, 'subdel', '', 0),
  (107, 1, 0, 13, '编辑推荐位', '', 1, 'recomedit', '', 0),
  (108, 1, 0, 14, '回复评论', '', 1, 'acmessagere', '', 0),
  (109, 1, 0, 15, '编辑模型', '', 1, 'modeledit', '', 0),
  (110, 2, 0, 15, '删除模型', '', 1, 'delmodel', '', 0),
  (111, 1, 0, 21, '编辑广告', '', 1, 'advertedit', '', 0),
  (112, 1, 0, 22, '编辑客服', '', 1, 'calledit', '', 0),
  (113, 1, 0, 23, '编辑留言板', '', 1, 'bbstypeedit', '', 0),
  (114, 2, 0, 23, '留言列表', '', 1, 'bbsmainlist', '', 0),
  (115, 3, 0, 23, '编辑留言', '', 1, 'bbsmainedit', '', 0),
  (116, 1, 0, 24, '编辑投票分类', '', 1, 'votetypeedit', '', 0),
  (117, 2, 0, 24, '投票列表', '', 1, 'votemainlist', '', 0),
  (118, 3, 0, 24, '编辑投票', '', 1, 'votemainedit', '', 0),
  (119, 4, 0, 24, '投票结果', '', 1, 'voteresultlist', '', 0),
  (120, 5, 0, 24, '查看结果', '', 1, 'voteresultview', '', 0),
  (121, 6, 0, 24, '结果明细', '', 1, 'voteresultviewlist', '', 0),
  (122, 1, 0, 25, '编辑表单', '', 1, 'formedit', '', 0),
  (123, 2, 0, 25, '编辑表单字段', '', 1, 'formattredit', '', 0),
  (124, 3, 0, 25, '删除表单字段', '', 1, 'delformattr', '', 0),
  (125, 4, 0, 25, '表单信息', '', 1, 'messlist', '', 0),
  (126, 1, 0, 26, '编辑相册', '', 1, 'albumedit', '', 0),
  (127, 2, 0, 26, '编辑相册图片', '', 1, 'albumfileedit', '', 0),
  (128, 1, 0, 27, '编辑文件', '', 1, 'fileedit', '', 0),
  (129, 1, 0, 30, '编辑关键词分类', '', 1, 'keylinktypeedit', '', 0),
  (130, 1, 0, 31, '编辑关键词', '', 1, 'keylinkedit', '', 0),
  (131, 1, 0, 40, '编辑会员', '', 1, 'memberedit', '', 0),
  (132, 1, 0, 41, '编辑会员等级', '', 1, 'classedit', '', 0),
  (133, 1, 0, 42, '编辑会员属性', '', 1, 'memattedit', '', 0),
  (134, 1, 0, 45, '编辑询价', '', 1, 'enquiryedit', '', 0),
  (135, 1, 0, 50, '启用模板风格', '', 1, 'setting', '', 0),
  (136, 2, 0, 50, '删除模板风格', '', 1, 'delskin', '', 0),
  (137, 1, 0, 51, '编辑模板文件', '', 1, 'templateedit', '', 0),
  (138, 2, 0, 51, '删除模板文件', '', 1, 'templatedel', '', 0),
  (139, 1, 0, 52, '编辑邮件模板', '', 1, 'mailtemplateedit', '', 0),
  (140, 2, 0, 52, '删除邮件模板', '', 1, 'mailtemplatedel', '', 0),
  (141, 1, 0, 61, '编辑管理员', '', 1, 'manageedit', '', 0),
  (142, 1, 0, 62, '编辑权限组', '', 1, 'groupedit', '', 0),
  (143, 1, 0, 64, '编辑菜单', '', 1, 'menulinkedit', '', 0),
  (144, 1, 0, 66, '编辑语言', '', 1, 'lngedit', '', 0),
  (145, 2, 0, 66, '生成语言首页', '', 1, 'lngcreat', '', 0),
  (146, 1, 0, 67, '编辑语言包', '', 1, 'lanpackedit', '', 0),
  (147, 2, 0, 67, '复制语言包', '', 1, 'packcopy', '', 0);

-- Single-row hit counters of Common/Count.aspx (updated with WhereClip.None, never inserted)
INSERT INTO `WebCount` (`ID`, `GALVATRACount`) VALUES
  (1, 0);

INSERT INTO `Day_Count` (`DayCount`, `GALVATRAYear`, `GALVATRAMonth`, `GALVATRADay`) VALUES
  (0, YEAR(CURDATE()), MONTH(CURDATE()), DAY(CURDATE()));

-- Mail templates (styleclass 3) found by templatecode and lng in GALVATRAMailSend.MailSend; typeclass picks the
-- [%tag%] list of GALVATRACommon.MailTemplate(); [%nowtime%] and [%sitename%] are filled in every body.
-- forumnew: new message board post (default mailcode of bbs_typelist); formreremind: reply to a form entry
-- (Form/FormSetting.cs); zhaoshangjoin: franchise application (Index.aspx?ac=article&at=sendmail&mailtype=zhaoshangjoin).
INSERT INTO `templates` (`tmid`, `lng`, `templatename`, `templatecode`, `title`, `templatecontent`, `pic`, `typeclass`, `styleclass`, `lockin`, `addtime`) VALUES
  (1, 'cn', '留言板新留言通知', 'forumnew', '网站有新的留言', '<p>[%sitename%] 收到一条新的留言：</p>
<p>主题：[%b_title%]<br />姓名：[%b_username%]<br />邮箱：[%b_email%]<br />留言时间：[%b_time%]</p>
<p><a href="[%forumlink%]" target="_blank">查看留言</a></p>
<p>[%nowtime%]</p>', '', 'mailbbs', 3, 1, NOW()),
  (2, 'cn', '表单回复通知', 'formreremind', '您提交的[%formgroupname%]已回复', '<p>您好！</p>
<p>您在 [%sitename%] 提交的“[%formgroupname%]”（提交时间：[%f_time%]）已收到回复。</p>
[%attrvalue%]
<p>回复内容：[%recontent%]</p>
<p>[%nowtime%]</p>', '', 'mailform', 3, 1, NOW()),
  (3, 'cn', '招商加盟申请', 'zhaoshangjoin', '新的招商加盟申请', '<p>[%sitename%] 收到一份招商加盟申请：</p>
<p>联系人姓名：[%join_username%]<br />性别：[%join_sex%]<br />联系电话：[%join_phone%]<br />联系手机：[%join_mobile%]<br />电子邮件：[%join_email%]<br />联系地址：[%join_address%]<br />代理区域：[%join_agencyarea%]<br />行业经验：[%join_industry_experience%]<br />计划投资额：[%join_plan_investment%]<br />投放方式：[%join_investment_way%]<br />店铺地址：[%join_shop_market%]<br />备注说明：[%join_content%]</p>
<p>[%nowtime%]</p>', '', 'mailshangjoin', 3, 1, NOW());

-- Front-end texts read with GALVATRALngPack.GetLangStr(lng, keycode); typeid is the group of
-- GALVATRACommon.LanPackType() (1 会员, 2 订单\询价, 4 留言\订阅\表单, 5 网站基本语言, 6 公共); lockin 1 = system row.
INSERT INTO `lngpack` (`lpid`, `pid`, `lng`, `title`, `keycode`, `langstr`, `lockin`, `typeid`) VALUES
  (1, 1, 'cn', '网站名称', 'sitename', '加尔瓦特拉企业网站', 1, 5),
  (2, 2, 'cn', '网站关键词', 'keyword', '企业网站,内容管理', 1, 5),
  (3, 3, 'cn', '网站描述', 'description', '加尔瓦特拉企业网站', 1, 5),
  (4, 4, 'cn', '首页', 'home', '首页', 1, 5),
  (5, 5, 'cn', '首页导航', 'hometitle', '网站首页', 1, 5),
  (6, 6, 'cn', '专题', 'subjecttitle', '专题', 1, 5),
  (7, 7, 'cn', '详细内容', 'infocontent', '详细内容', 1, 5),
  (8, 8, 'cn', '上一篇/下一篇为空', 'prenextno', '没有了', 1, 5),
  (9, 9, 'cn', '搜索关键词为空', 'search_err', '请输入搜索关键词', 1, 5),
  (10, 10, 'cn', '没有搜索结果', 'search_list_no', '没有找到相关内容', 1, 5),
  (11, 11, 'cn', '返回上一页按钮', 'gobackbotton', '返回上一页', 1, 6),
  (12, 12, 'cn', '返回按钮', 'gobackurlbotton', '返回', 1, 6),
  (13, 13, 'cn', '验证码错误', 'seescodeerr', '验证码错误，请重新输入', 1, 6),
  (14, 14, 'cn', '重复提交', 'repeatinput', '请不要重复提交', 1, 6),
  (15, 15, 'cn', '会员导航', 'membertitle', '会员中心', 1, 1),
  (16, 16, 'cn', '会员登录导航', 'memberlogintitle', '会员登录', 1, 1),
  (17, 17, 'cn', '会员登录按钮', 'memberlogin', '会员登录', 1, 1),
  (18, 18, 'cn', '需要登录', 'memberloginerr', '请先登录会员', 1, 1),
  (19, 19, 'cn', '会员注册按钮', 'member_regbotton', '注册会员', 1, 1),
  (20, 20, 'cn', '会员中心按钮', 'member_center_botton', '会员中心', 1, 1),
  (21, 21, 'cn', '没有浏览权限', 'memberpuverr', '您没有浏览此内容的权限', 1, 1),
  (22, 22, 'cn', '会员功能关闭', 'mem_close', '会员功能暂未开放', 1, 1),
  (23, 23, 'cn', '禁止注册的用户名', 'member_memlock', '该用户名禁止注册', 1, 1),
  (24, 24, 'cn', '会员被锁定', 'member_lock', '该帐号已被锁定，请联系管理员', 1, 1),
  (25, 25, 'cn', '登录失败', 'login_err', '用户名或密码错误', 1, 1),
  (26, 26, 'cn', '登录成功', 'login_ok', '登录成功', 1, 1),
  (27, 27, 'cn', '注册失败', 'reg_err', '注册失败，请重试', 1, 1),
  (28, 28, 'cn', '资料修改成功', 'member_edit_ok', '会员资料修改成功', 1, 1),
  (29, 29, 'cn', '原密码错误', 'password_input_err', '原密码输入错误', 1, 1),
  (30, 30, 'cn', '密码修改成功', 'password_ok', '密码修改成功', 1, 1),
  (31, 31, 'cn', '找回密码失败', 'password_losterr', '用户名或邮箱不正确', 1, 1),
  (32, 32, 'cn', '找回密码成功', 'password_lostok', '新密码已发送到您的邮箱，请查收', 1, 1),
  (33, 33, 'cn', '邮箱修改成功', 'email_edit_ok', '邮箱修改成功', 1, 1),
  (34, 34, 'cn', '帐号未验证', 'username_check', '您的帐号尚未通过邮箱验证', 1, 1),
  (35, 35, 'cn', '重发验证邮件按钮', 'checkemail_send', '重新发送验证邮件', 1, 1),
  (36, 36, 'cn', '验证邮件已发送', 'username_sendmail_ok', '验证邮件已发送，请查收', 1, 1),
  (37, 37, 'cn', '验证邮件发送失败', 'username_sendmail_err', '验证邮件发送失败，请稍后再试', 1, 1),
  (38, 38, 'cn', '邮箱验证成功', 'username_check_ok', '邮箱验证成功', 1, 1),
  (39, 39, 'cn', '邮箱验证失败', 'username_check_no', '邮箱验证失败', 1, 1),
  (40, 40, 'cn', '询价导航', 'enquirytitle', '在线询价', 1, 2),
  (41, 41, 'cn', '加入询价篮成功', 'enqiry_into_ok', '已加入询价篮', 1, 2),
  (42, 42, 'cn', '加入询价篮失败', 'enqiry_into_err', '加入询价篮失败', 1, 2),
  (43, 43, 'cn', '查看询价篮按钮', 'enquiry_into_listbotton', '查看询价篮', 1, 2),
  (44, 44, 'cn', '继续浏览按钮', 'enquiry_into_goback', '继续浏览', 1, 2),
  (45, 45, 'cn', '询价篮已清空', 'enquiry_cleargoods', '询价篮已清空', 1, 2),
  (46, 46, 'cn', '询价篮删除成功', 'enquiry_delok', '已从询价篮中删除', 1, 2),
  (47, 47, 'cn', '询价信息不完整', 'enquiry_input_err', '请完整填写询价信息', 1, 2),
  (48, 48, 'cn', '询价提交成功', 'enquiry_ok', '询价单提交成功，我们会尽快与您联系', 1, 2),
  (49, 49, 'cn', '询价单删除', 'enquiry_edit_del', '询价单已删除', 1, 2),
  (50, 50, 'cn', '联系信息修改成功', 'enquiry_memberinfoedit_ok', '联系信息修改成功', 1, 2),
  (51, 51, 'cn', '留言提交成功', 'forum_input_ok', '留言提交成功，请等待审核', 1, 4),
  (52, 52, 'cn', '留言含过滤词', 'forum_input_filter', '留言内容含有禁用词语', 1, 4),
  (53, 53, 'cn', '昵称含过滤词', 'forum_mem_username', '留言昵称含有禁用词语', 1, 4),
  (54, 54, 'cn', '投票成功', 'vote_mess_ok', '投票成功，感谢您的参与', 1, 4),
  (55, 55, 'cn', '投票失败', 'vote_mess_no', '投票失败，您可能已经投过票', 1, 4),
  (56, 56, 'cn', '加盟申请提交成功', 'zhaoshangjoin', '加盟申请已提交，我们会尽快与您联系', 1, 4),
  (57, 57, 'cn', '加盟申请提交失败', 'zhaoshangjoinno', '加盟申请提交失败，请稍后再试', 1, 4),
  (58, 58, 'cn', '返回加盟页按钮', 'gotoshangjoin', '返回加盟页面', 1, 4);

-- issue 11: a few regions for the cascading region lists of the member forms (City.aspx:
-- parentid 0 = countries, then provinces, cities and districts; regiontype 0..3).
INSERT INTO `city` (`id`, `parentid`, `cityname`, `regiontype`, `agencyid`) VALUES
  (1, 0, '中国', 0, 0),
  (2, 1, '北京', 1, 0),
  (3, 1, '上海', 1, 0),
  (4, 1, '广东', 1, 0),
  (5, 2, '北京市', 2, 0),
  (6, 3, '上海市', 2, 0),
  (7, 4, '广州市', 2, 0),
  (8, 4, '深圳市', 2, 0),
  (9, 5, '东城区', 3, 0),
  (10, 5, '海淀区', 3, 0),
  (11, 6, '黄浦区', 3, 0),
  (12, 6, '浦东新区', 3, 0),
  (13, 7, '天河区', 3, 0),
  (14, 7, '越秀区', 3, 0),
  (15, 8, '南山区', 3, 0),
  (16, 8, '福田区', 3, 0);

-- issue 4: texts that the default skin's templates ask for with $GALVATRAClass.GetLangStr(keycode)
-- (templates/default/cn): buttons and labels of the search box, lists, read page, guestbook form,
-- member pages and the join enquiry form.
INSERT INTO `lngpack` (`pid`, `lng`, `title`, `keycode`, `langstr`, `lockin`, `typeid`) VALUES
  (101, 'cn', '搜索按钮', 'search', '搜索', 1, 5),
  (102, 'cn', '搜索结果标题', 'search_result', '搜索结果', 1, 5),
  (103, 'cn', '标签列表标题', 'tag_list', '标签', 1, 5),
  (104, 'cn', '列表为空', 'nodata', '暂无内容', 1, 5),
  (105, 'cn', '上一个', 'pre', '上一篇', 1, 5),
  (106, 'cn', '下一个', 'next', '下一篇', 1, 5),
  (107, 'cn', '下载附件', 'download', '下载附件', 1, 5),
  (108, 'cn', '提交按钮', 'submit', '提交', 1, 6),
  (109, 'cn', '验证码', 'seccode', '验证码', 1, 6),
  (110, 'cn', '发表留言', 'forum_post', '发表留言', 1, 4),
  (111, 'cn', '留言主题', 'forum_title', '主题', 1, 4),
  (112, 'cn', '留言昵称', 'forum_username', '昵称', 1, 4),
  (113, 'cn', '留言邮箱', 'forum_email', '邮箱', 1, 4),
  (114, 'cn', '留言内容', 'forum_content', '内容', 1, 4),
  (115, 'cn', '搜索留言按钮', 'forum_search', '搜索留言', 1, 4),
  (116, 'cn', '管理员回复', 'forum_reply', '管理员回复', 1, 4),
  (117, 'cn', '会员注册标题', 'member_reg', '会员注册', 1, 1),
  (118, 'cn', '用户名', 'member_username', '用户名', 1, 1),
  (119, 'cn', '密码', 'member_password', '密码', 1, 1),
  (120, 'cn', '电子邮箱', 'member_email', '电子邮箱', 1, 1),
  (121, 'cn', '所在地区', 'member_city', '所在地区', 1, 1),
  (122, 'cn', '可以使用', 'check_free', '可以使用', 1, 1),
  (123, 'cn', '已被使用', 'check_used', '已被使用', 1, 1),
  (124, 'cn', '欢迎', 'member_welcome', '欢迎您，', 1, 1),
  (125, 'cn', '加盟：姓名', 'join_name', '姓名', 1, 4),
  (126, 'cn', '加盟：性别', 'join_sex', '性别', 1, 4),
  (127, 'cn', '加盟：电话', 'join_phone', '联系电话', 1, 4),
  (128, 'cn', '加盟：手机', 'join_mobile', '联系手机', 1, 4),
  (129, 'cn', '加盟：邮箱', 'join_email', '电子邮件', 1, 4),
  (130, 'cn', '加盟：地址', 'join_address', '联系地址', 1, 4),
  (131, 'cn', '加盟：代理区域', 'join_agencyarea', '代理区域', 1, 4),
  (132, 'cn', '加盟：行业经验', 'join_industry_experience', '行业经验', 1, 4),
  (133, 'cn', '加盟：计划投资额', 'join_plan_investment', '计划投资额', 1, 4),
  (134, 'cn', '加盟：投资方式', 'join_investment_way', '投资方式', 1, 4),
  (135, 'cn', '加盟：店铺市场', 'join_shop_market', '店铺市场', 1, 4),
  (136, 'cn', '加盟：留言', 'join_content', '留言', 1, 4);

-- Issue 4: the content a new site opens with: a news category with three articles (two per page),
-- a single-page category, a special topic and a guestbook board with one message.
INSERT INTO typelist (tid, pid, mid, topid, upid, lng, typename, dirname, dirpath, purview, ismenu, isaccessory, isclass, ispart, styleid, pageclass, indextemplates, template, readtemplate, pageput, onlymastertable, conlymt, linkid, addtime, iswap, waptempalte, wapreadtemplate, waponlymastertable, wapconlymt) VALUES
  (1, 1, 1, 0, 0, 'cn', '新闻中心', 'xinwenzhongxin', 'xinwenzhongxin', ',0,', 1, 1, 1, 1, 1, 1, 'article_list', 'article_list', 'article_read', 2, 3, 3, 0, NOW(), 1, 'article_list', 'article_read', 3, 3),
  (2, 2, 1, 0, 0, 'cn', '关于我们', 'guanyuwomen', 'guanyuwomen', ',0,', 1, 1, 1, 1, 4, 1, 'article_list', 'article_list', 'article_read', 0, 3, 3, 4, NOW(), 1, 'article_list', 'article_read', 3, 3);
INSERT INTO subjectlist (sid, pid, mid, lng, subjectname, dirname, purview, isclass, styleid, indextemplates, template, addtime) VALUES
  (1, 1, 1, 'cn', '网站开通', 'wangzhankaitong', ',0,', 1, 1, 'subject_index', 'subject_list', NOW());
INSERT INTO document (did, lng, pid, mid, tid, extid, sid, isclass, islink, purview, istemplates, isbase, title, tags, tsn, click, addtime, template) VALUES
  (1, 'cn', 1, 1, 1, 0, 1, 1, 0, ',0,', 0, 0, '网站正式开通', ',公告,', '', 0, NOW(), ''),
  (2, 'cn', 2, 1, 1, 0, 0, 1, 0, ',0,', 0, 0, '后台使用说明', ',公告,', '', 0, NOW(), ''),
  (3, 'cn', 3, 1, 1, 0, 0, 1, 0, ',0,', 0, 0, '欢迎访问本站', '', '', 0, NOW(), ''),
  (4, 'cn', 1, 1, 2, 0, 0, 1, 0, ',0,', 0, 1, '关于我们', '', '', 0, NOW(), '');
INSERT INTO document_content (did, content) VALUES
  (1, '<p>本站已正式开通。</p>'), (2, '<p>登录后台 /adminsoft/ 即可管理栏目、文档和网站设置。</p>'),
  (3, '<p>欢迎访问本站。</p>'), (4, '<p>这里是公司简介。</p>');
INSERT INTO document_attr (did, downloadurl) VALUES (1, ''), (2, ''), (3, ''), (4, '');
INSERT INTO bbs_typelist (btid, pid, lng, typename, purview, ispage, isclass, pagemax, isaddclass, ismail, ismenu, isseccode, inputtime, addtime) VALUES
  (1, 1, 'cn', '留言板', ',0,', 0, 1, 10, 0, 0, 1, 0, 30, NOW());
INSERT INTO bbs (bid, btid, upbid, adminid, userid, lng, title, content, username, replynum, click, addtime, isclass, istop) VALUES
  (1, 1, 0, 0, 0, 'cn', '欢迎留言', '有任何问题请在这里留言。', 'admin', 0, 0, NOW(), 1, 0);
