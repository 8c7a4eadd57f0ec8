-- Tables of the GALVATRA site for MariaDB (MySQL dialect, utf8mb4).
-- Columns follow the entities: GALVATRA.Model (MySoft.Data, Field<T>("col")) and GALVATRA.Entity
-- (PDF.NET, PropertyNames); where the two differ, both columns are here. GALVATRA.Entity-only
-- tables use the GALVATRA.Entity types. document_attr, member_value and form_value also get columns
-- added at run time by ALTER TABLE from the back office; Day_Count is the single-row daily hit
-- counter of Common/Count.aspx.
-- Loaded by scripts/db.sh into the database galvatra.

-- admin_member (GALVATRA.Model admin_member.cs, GALVATRA.Entity admin_member.cs)
CREATE TABLE `admin_member` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `username` VARCHAR(255) DEFAULT NULL,
  `password` VARCHAR(150) DEFAULT NULL,
  `name` VARCHAR(150) DEFAULT NULL,
  `sex` INT NULL DEFAULT NULL,
  `intotime` DATETIME NULL DEFAULT NULL,
  `intime` DATETIME NULL DEFAULT NULL,
  `outtime` DATETIME NULL DEFAULT NULL,
  `ipadd` VARCHAR(255) DEFAULT NULL,
  `hit` INT NULL DEFAULT NULL,
  `powergroup` INT NULL DEFAULT NULL,
  `inputclassid` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- admin_powergroup (GALVATRA.Model admin_powergroup.cs, GALVATRA.Entity admin_powergroup.cs)
CREATE TABLE `admin_powergroup` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `powername` VARCHAR(255) DEFAULT NULL,
  `powerlist` TEXT DEFAULT NULL,
  `delclass` INT NULL DEFAULT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- advert (GALVATRA.Model advert.cs, GALVATRA.Entity advert.cs)
CREATE TABLE `advert` (
  `adid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `atid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `filename` VARCHAR(255) DEFAULT NULL,
  `url` VARCHAR(255) DEFAULT NULL,
  `adtype` INT NULL DEFAULT NULL,
  `click` INT NULL DEFAULT NULL,
  `istime` INT NULL DEFAULT NULL,
  `starttime` DATETIME NULL DEFAULT NULL,
  `endtime` DATETIME NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  PRIMARY KEY (`adid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- advert_type (GALVATRA.Model advert_type.cs, GALVATRA.Entity advert_type.cs)
CREATE TABLE `advert_type` (
  `atid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(150) DEFAULT NULL,
  `adtypename` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `width` INT NULL DEFAULT NULL,
  `height` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `iscode` INT NULL DEFAULT NULL,
  PRIMARY KEY (`atid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- album_file (GALVATRA.Model album_file.cs, GALVATRA.Entity album_file.cs)
CREATE TABLE `album_file` (
  `afid` INT NOT NULL AUTO_INCREMENT,
  `amid` INT NULL DEFAULT NULL,
  `fiid` INT NULL DEFAULT NULL,
  `filetitle` VARCHAR(255) DEFAULT NULL,
  `filedes` VARCHAR(255) DEFAULT NULL,
  `filename` VARCHAR(255) DEFAULT NULL,
  `filepath` VARCHAR(255) DEFAULT NULL,
  `iswidth` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`afid`),
  KEY `ix_album_file_amid` (`amid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- album_images (GALVATRA.Model album_images.cs, GALVATRA.Entity album_images.cs)
CREATE TABLE `album_images` (
  `amid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `pic` VARCHAR(255) DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `istop` INT NULL DEFAULT NULL,
  PRIMARY KEY (`amid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- bbs (GALVATRA.Model bbs.cs, GALVATRA.Entity bbs.cs)
CREATE TABLE `bbs` (
  `bid` INT NOT NULL AUTO_INCREMENT,
  `btid` INT NULL DEFAULT NULL,
  `upbid` INT NULL DEFAULT NULL,
  `adminid` INT NULL DEFAULT NULL,
  `userid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `username` VARCHAR(255) DEFAULT NULL,
  `email` VARCHAR(255) DEFAULT NULL,
  `qq` VARCHAR(33) DEFAULT NULL,
  `msn` VARCHAR(255) DEFAULT NULL,
  `address` VARCHAR(255) DEFAULT NULL,
  `tel` VARCHAR(150) DEFAULT NULL,
  `mobile` VARCHAR(150) DEFAULT NULL,
  `replynum` INT NULL DEFAULT NULL,
  `click` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `retime` DATETIME NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `istop` INT NULL DEFAULT NULL,
  `ipadd` VARCHAR(33) DEFAULT NULL,
  PRIMARY KEY (`bid`),
  KEY `ix_bbs_btid` (`btid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- bbs_typelist (GALVATRA.Model bbs_typelist.cs, GALVATRA.Entity bbs_typelist.cs)
CREATE TABLE `bbs_typelist` (
  `btid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `typename` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `purview` VARCHAR(150) DEFAULT NULL,
  `ispage` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `pagemax` INT NULL DEFAULT NULL,
  `listmax` INT NULL DEFAULT NULL,
  `isaddclass` INT NULL DEFAULT NULL,
  `ismail` INT NULL DEFAULT NULL,
  `putmail` VARCHAR(255) DEFAULT NULL,
  `mailcode` VARCHAR(255) DEFAULT NULL,
  `ismenu` INT NULL DEFAULT NULL,
  `isseccode` INT NULL DEFAULT NULL,
  `inputtime` INT NULL DEFAULT NULL,
  `iswap` INT NULL DEFAULT NULL,
  PRIMARY KEY (`btid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- calling (GALVATRA.Model calling.cs, GALVATRA.Entity calling.cs)
CREATE TABLE `calling` (
  `cid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `type` INT NULL DEFAULT NULL,
  `style` INT NULL DEFAULT NULL,
  `name` VARCHAR(255) DEFAULT NULL,
  `code` TEXT DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  PRIMARY KEY (`cid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- city (GALVATRA.Model city.cs, GALVATRA.Entity city.cs)
CREATE TABLE `city` (
  `id` INT NULL DEFAULT NULL,
  `parentid` INT NULL DEFAULT NULL,
  `cityname` VARCHAR(255) DEFAULT NULL,
  `regiontype` INT NULL DEFAULT NULL,
  `agencyid` INT NULL DEFAULT NULL,
  KEY `ix_city_parentid` (`parentid`),
  KEY `ix_city_id` (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- config (GALVATRA.Model config.cs, GALVATRA.Entity config.cs)
CREATE TABLE `config` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `valname` VARCHAR(90) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `str` TEXT DEFAULT NULL,
  `value` TEXT DEFAULT NULL,
  `valtype` VARCHAR(30) DEFAULT NULL,
  `bottonname` TEXT DEFAULT NULL,
  `groupid` INT NULL DEFAULT NULL,
  `isline` INT NULL DEFAULT NULL,
  `isselect` VARCHAR(45) DEFAULT NULL,
  PRIMARY KEY (`id`),
  KEY `ix_config_valname` (`valname`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- document (GALVATRA.Model document.cs, GALVATRA.Entity document.cs)
CREATE TABLE `document` (
  `did` INT NOT NULL AUTO_INCREMENT,
  `addtime` DATETIME NULL DEFAULT NULL,
  `aid` INT NULL DEFAULT NULL,
  `author` VARCHAR(60) DEFAULT NULL,
  `bprice` DOUBLE NULL DEFAULT NULL,
  `click` INT NULL DEFAULT NULL,
  `color` VARCHAR(24) DEFAULT NULL,
  `description` TEXT DEFAULT NULL,
  `extid` TEXT DEFAULT NULL,
  `filename` TEXT DEFAULT NULL,
  `filepage` INT NULL DEFAULT NULL,
  `filepath` TEXT DEFAULT NULL,
  `fgid` INT NULL DEFAULT NULL,
  `isbase` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `ishtml` INT NULL DEFAULT NULL,
  `islink` INT NULL DEFAULT NULL,
  `ismess` INT NULL DEFAULT NULL,
  `isorder` INT NULL DEFAULT NULL,
  `istemplates` INT NULL DEFAULT NULL,
  `keywords` TEXT DEFAULT NULL,
  `ktid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `link` TEXT DEFAULT NULL,
  `linkdid` TEXT DEFAULT NULL,
  `longtitle` TEXT DEFAULT NULL,
  `mid` INT NULL DEFAULT NULL,
  `oprice` DOUBLE NULL DEFAULT NULL,
  `pic` TEXT DEFAULT NULL,
  `pid` INT NULL DEFAULT NULL,
  `purview` VARCHAR(150) DEFAULT NULL,
  `recommend` TEXT DEFAULT NULL,
  `sid` INT NULL DEFAULT NULL,
  `source` VARCHAR(90) DEFAULT NULL,
  `summary` TEXT DEFAULT NULL,
  `tags` TEXT DEFAULT NULL,
  `template` TEXT DEFAULT NULL,
  `tid` INT NULL DEFAULT NULL,
  `title` TEXT DEFAULT NULL,
  `tsn` VARCHAR(150) DEFAULT NULL,
  `uptime` DATETIME NULL DEFAULT NULL,
  `othertitle` TEXT DEFAULT NULL,
  PRIMARY KEY (`did`),
  KEY `ix_document_tid` (`tid`),
  KEY `ix_document_mid` (`mid`),
  KEY `ix_document_lng` (`lng`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- document_album (GALVATRA.Model document_album.cs, GALVATRA.Entity document_album.cs)
CREATE TABLE `document_album` (
  `daid` INT NOT NULL AUTO_INCREMENT,
  `addtime` DATETIME NULL DEFAULT NULL,
  `did` INT NULL DEFAULT NULL,
  `filedes` VARCHAR(255) DEFAULT NULL,
  `picfile` VARCHAR(255) DEFAULT NULL,
  `picname` VARCHAR(255) DEFAULT NULL,
  PRIMARY KEY (`daid`),
  KEY `ix_document_album_did` (`did`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- document_attr (GALVATRA.Entity document_attr.cs)
CREATE TABLE `document_attr` (
  `datid` INT NOT NULL AUTO_INCREMENT,
  `did` INT NOT NULL DEFAULT 0,
  `downloadurl` TEXT DEFAULT NULL,
  `jobnum` TEXT DEFAULT NULL,
  `TaoBaoLink` TEXT DEFAULT NULL,
  `JobAddress` TEXT DEFAULT NULL,
  `PositionType` TEXT DEFAULT NULL,
  `WorkLife` TEXT DEFAULT NULL,
  `DegreeRequired` TEXT DEFAULT NULL,
  `indexcontent` TEXT DEFAULT NULL,
  `pic` TEXT DEFAULT NULL,
  `video` TEXT DEFAULT NULL,
  `Installation` TEXT DEFAULT NULL,
  `recommendlevel` TEXT DEFAULT NULL,
  `InstructionSheet` TEXT DEFAULT NULL,
  `Generalsafetyprecautions` TEXT DEFAULT NULL,
  `Specification` TEXT DEFAULT NULL,
  `siteurl` TEXT DEFAULT NULL,
  `LightSource` TEXT DEFAULT NULL,
  `Power` TEXT DEFAULT NULL,
  `Size` TEXT DEFAULT NULL,
  `ProtectionGrade` TEXT DEFAULT NULL,
  `Weight` TEXT DEFAULT NULL,
  `Outerpackingsize` TEXT DEFAULT NULL,
  `Environment` TEXT DEFAULT NULL,
  `Fileformat` TEXT DEFAULT NULL,
  `Area` TEXT DEFAULT NULL,
  `UseProduct` TEXT DEFAULT NULL,
  `QualitativeMaterial` TEXT DEFAULT NULL,
  `Colors` TEXT DEFAULT NULL,
  `csimg` VARCHAR(250) DEFAULT NULL,
  PRIMARY KEY (`datid`),
  KEY `ix_document_attr_did` (`did`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- document_content (GALVATRA.Model document_content.cs, GALVATRA.Entity document_content.cs)
CREATE TABLE `document_content` (
  `dcid` INT NOT NULL AUTO_INCREMENT,
  `content` TEXT DEFAULT NULL,
  `did` INT NULL DEFAULT NULL,
  `wapcontent` TEXT DEFAULT NULL,
  PRIMARY KEY (`dcid`),
  KEY `ix_document_content_did` (`did`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- document_label (GALVATRA.Model document_label.cs, GALVATRA.Entity document_label.cs)
CREATE TABLE `document_label` (
  `dlid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(150) DEFAULT NULL,
  `mid` INT NULL DEFAULT NULL,
  `labelname` VARCHAR(255) DEFAULT NULL,
  PRIMARY KEY (`dlid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- document_message (GALVATRA.Model document_message.cs, GALVATRA.Entity document_message.cs)
CREATE TABLE `document_message` (
  `dmid` INT NOT NULL AUTO_INCREMENT,
  `did` INT NULL DEFAULT NULL,
  `userid` INT NULL DEFAULT NULL,
  `adminid` INT NULL DEFAULT NULL,
  `ipadd` VARCHAR(33) DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `name` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `recontent` TEXT DEFAULT NULL,
  `isreply` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `retime` DATETIME NULL DEFAULT NULL,
  `support` INT NULL DEFAULT NULL,
  `oppose` INT NULL DEFAULT NULL,
  PRIMARY KEY (`dmid`),
  KEY `ix_document_message_did` (`did`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- enquiry (GALVATRA.Model enquiry.cs, GALVATRA.Entity enquiry.cs)
CREATE TABLE `enquiry` (
  `eid` INT NOT NULL AUTO_INCREMENT,
  `enquirysn` VARCHAR(150) DEFAULT NULL,
  `userid` INT NULL DEFAULT NULL,
  `linkman` VARCHAR(255) DEFAULT NULL,
  `sex` INT NULL DEFAULT NULL,
  `country` INT NULL DEFAULT NULL,
  `province` INT NULL DEFAULT NULL,
  `city` INT NULL DEFAULT NULL,
  `district` INT NULL DEFAULT NULL,
  `address` VARCHAR(255) DEFAULT NULL,
  `zipcode` VARCHAR(60) DEFAULT NULL,
  `tel` VARCHAR(60) DEFAULT NULL,
  `fax` VARCHAR(60) DEFAULT NULL,
  `mobile` VARCHAR(60) DEFAULT NULL,
  `email` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `edittime` DATETIME NULL DEFAULT NULL,
  `editresult` TEXT DEFAULT NULL,
  PRIMARY KEY (`eid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- enquiry_info (GALVATRA.Model enquiry_info.cs, GALVATRA.Entity enquiry_info.cs)
CREATE TABLE `enquiry_info` (
  `eiid` INT NOT NULL AUTO_INCREMENT,
  `eid` INT NULL DEFAULT NULL,
  `did` INT NULL DEFAULT NULL,
  `tsn` VARCHAR(150) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `amount` INT NULL DEFAULT NULL,
  `comment` TEXT DEFAULT NULL,
  PRIMARY KEY (`eiid`),
  KEY `ix_enquiry_info_eid` (`eid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- filename (GALVATRA.Model filename.cs, GALVATRA.Entity filename.cs)
CREATE TABLE `filename` (
  `fiid` INT NOT NULL AUTO_INCREMENT,
  `username` VARCHAR(255) DEFAULT NULL,
  `filetitle` VARCHAR(255) DEFAULT NULL,
  `filename` VARCHAR(255) DEFAULT NULL,
  `filetype` VARCHAR(150) DEFAULT NULL,
  `filepath` VARCHAR(255) DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `iswidth` INT NULL DEFAULT NULL,
  `downclick` INT NULL DEFAULT NULL,
  `filesize` DOUBLE NULL DEFAULT NULL,
  PRIMARY KEY (`fiid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- form_attr (GALVATRA.Model form_attr.cs, GALVATRA.Entity form_attr.cs)
CREATE TABLE `form_attr` (
  `faid` INT NOT NULL AUTO_INCREMENT,
  `fgid` INT NULL DEFAULT NULL,
  `pid` INT NULL DEFAULT NULL,
  `typename` VARCHAR(255) DEFAULT NULL,
  `typeremark` TEXT DEFAULT NULL,
  `attrname` VARCHAR(255) DEFAULT NULL,
  `inputtype` VARCHAR(60) DEFAULT NULL,
  `attrvalue` TEXT DEFAULT NULL,
  `validatetext` TEXT DEFAULT NULL,
  `attrsize` INT NULL DEFAULT NULL,
  `attrrow` INT NULL DEFAULT NULL,
  `attrlenther` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `isvalidate` INT NULL DEFAULT NULL,
  `isline` INT NULL DEFAULT NULL,
  PRIMARY KEY (`faid`),
  KEY `ix_form_attr_fgid` (`fgid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- form_group (GALVATRA.Model form_group.cs, GALVATRA.Entity form_group.cs)
CREATE TABLE `form_group` (
  `fgid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `formgroupname` VARCHAR(255) DEFAULT NULL,
  `formcode` VARCHAR(240) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `successtext` TEXT DEFAULT NULL,
  `template` VARCHAR(255) DEFAULT NULL,
  `emailatt` TEXT DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `ismenu` INT NULL DEFAULT NULL,
  `isseccode` INT NULL DEFAULT NULL,
  `ismail` INT NULL DEFAULT NULL,
  `mailcode` VARCHAR(255) DEFAULT NULL,
  `putmail` VARCHAR(255) DEFAULT NULL,
  `inputtime` INT NULL DEFAULT NULL,
  `purview` VARCHAR(150) DEFAULT NULL,
  PRIMARY KEY (`fgid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- form_value (GALVATRA.Model form_value.cs, GALVATRA.Entity form_value.cs)
CREATE TABLE `form_value` (
  `fvid` INT NOT NULL AUTO_INCREMENT,
  `fgid` INT NULL DEFAULT NULL,
  `did` INT NULL DEFAULT NULL,
  `userid` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `retime` DATETIME NULL DEFAULT NULL,
  `ipadd` VARCHAR(33) DEFAULT NULL,
  `isreply` INT NULL DEFAULT NULL,
  `username` VARCHAR(150) DEFAULT NULL,
  `recontent` TEXT DEFAULT NULL,
  `Sex` VARCHAR(250) DEFAULT NULL,
  `Birthday` VARCHAR(250) DEFAULT NULL,
  `jobname` VARCHAR(250) DEFAULT NULL,
  `Marry` VARCHAR(250) DEFAULT NULL,
  `School` VARCHAR(250) DEFAULT NULL,
  `Studydegree` VARCHAR(250) DEFAULT NULL,
  `Specialty` VARCHAR(250) DEFAULT NULL,
  `Gradyear` VARCHAR(250) DEFAULT NULL,
  `Telephone` VARCHAR(250) DEFAULT NULL,
  `Phone` VARCHAR(250) DEFAULT NULL,
  `Address` VARCHAR(250) DEFAULT NULL,
  `Email` VARCHAR(250) DEFAULT NULL,
  `Resumes` VARCHAR(250) DEFAULT NULL,
  `EducationExperience` TEXT DEFAULT NULL,
  `Ability` TEXT DEFAULT NULL,
  PRIMARY KEY (`fvid`),
  KEY `ix_form_value_fgid` (`fgid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- keylink (GALVATRA.Model keylink.cs, GALVATRA.Entity KeyLink.cs)
CREATE TABLE `keylink` (
  `kid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(150) DEFAULT NULL,
  `pid` INT NULL DEFAULT NULL,
  `mid` INT NULL DEFAULT NULL,
  `tid` INT NULL DEFAULT NULL,
  `hit` INT NULL DEFAULT NULL,
  `keywordname` VARCHAR(255) DEFAULT NULL,
  `linkurl` VARCHAR(255) DEFAULT NULL,
  `islink` INT NULL DEFAULT NULL,
  `istop` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `isreplace` INT NULL DEFAULT NULL,
  PRIMARY KEY (`kid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- keylink_type (GALVATRA.Model keylink_type.cs, GALVATRA.Entity KeyLink_type.cs)
CREATE TABLE `keylink_type` (
  `ktid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(60) DEFAULT NULL,
  `mid` INT NULL DEFAULT NULL,
  `tid` INT NULL DEFAULT NULL,
  `keytypename` VARCHAR(255) DEFAULT NULL,
  `keyworklist` TEXT DEFAULT NULL,
  `description` TEXT DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  PRIMARY KEY (`ktid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- lng (GALVATRA.Model lng.cs, GALVATRA.Entity Lng.cs)
CREATE TABLE `lng` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `lngtitle` VARCHAR(255) DEFAULT NULL,
  `url` VARCHAR(255) DEFAULT NULL,
  `lockin` INT NULL DEFAULT NULL,
  `iswap` INT NULL DEFAULT NULL,
  `isopen` INT NULL DEFAULT NULL,
  `isuptype` INT NULL DEFAULT NULL,
  `ispack` INT NULL DEFAULT NULL,
  `packname` VARCHAR(255) DEFAULT NULL,
  `sitename` VARCHAR(255) DEFAULT NULL,
  `keyword` TEXT DEFAULT NULL,
  `description` TEXT DEFAULT NULL,
  `copyright` TEXT DEFAULT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- lngpack (GALVATRA.Model lngpack.cs, GALVATRA.Entity lngpack.cs)
CREATE TABLE `lngpack` (
  `lpid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `keycode` VARCHAR(150) DEFAULT NULL,
  `langstr` TEXT DEFAULT NULL,
  `lockin` INT NULL DEFAULT NULL,
  `typeid` INT NULL DEFAULT NULL,
  PRIMARY KEY (`lpid`),
  KEY `ix_lngpack_lng` (`lng`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- logs (GALVATRA.Model logs.cs, GALVATRA.Entity Logs.cs)
CREATE TABLE `logs` (
  `id` INT NOT NULL AUTO_INCREMENT,
  `username` VARCHAR(255) DEFAULT NULL,
  `onlineip` VARCHAR(255) DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `actions` TEXT DEFAULT NULL,
  `remarks` TEXT DEFAULT NULL,
  PRIMARY KEY (`id`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- member (GALVATRA.Model member.cs, GALVATRA.Entity Member.cs)
CREATE TABLE `member` (
  `userid` INT NOT NULL AUTO_INCREMENT,
  `username` VARCHAR(255) DEFAULT NULL,
  `password` VARCHAR(255) DEFAULT NULL,
  `email` VARCHAR(255) DEFAULT NULL,
  `question` VARCHAR(255) DEFAULT NULL,
  `answer` VARCHAR(255) DEFAULT NULL,
  `sex` INT NULL DEFAULT NULL,
  `birthday` DATETIME NULL DEFAULT NULL,
  `country` INT NULL DEFAULT NULL,
  `province` INT NULL DEFAULT NULL,
  `city` INT NULL DEFAULT NULL,
  `district` INT NULL DEFAULT NULL,
  `alias` VARCHAR(255) DEFAULT NULL,
  `address` VARCHAR(255) DEFAULT NULL,
  `zipcode` VARCHAR(60) DEFAULT NULL,
  `tel` VARCHAR(90) DEFAULT NULL,
  `mobile` VARCHAR(90) DEFAULT NULL,
  `qq` INT NULL DEFAULT NULL,
  `msn` VARCHAR(255) DEFAULT NULL,
  `integral` INT NULL DEFAULT NULL,
  `visitcount` INT NULL DEFAULT NULL,
  `lastip` VARCHAR(33) DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `lasttime` DATETIME NULL DEFAULT NULL,
  `mcid` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `fax` VARCHAR(255) DEFAULT NULL,
  PRIMARY KEY (`userid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- member_attr (GALVATRA.Model member_attr.cs, GALVATRA.Entity member_attr.cs)
CREATE TABLE `member_attr` (
  `maid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(150) DEFAULT NULL,
  `pid` INT NULL DEFAULT NULL,
  `typename` VARCHAR(255) DEFAULT NULL,
  `typeremark` TEXT DEFAULT NULL,
  `attrname` VARCHAR(255) DEFAULT NULL,
  `inputtype` VARCHAR(60) DEFAULT NULL,
  `attrvalue` TEXT DEFAULT NULL,
  `validatetext` TEXT DEFAULT NULL,
  `attrsize` INT NULL DEFAULT NULL,
  `attrrow` INT NULL DEFAULT NULL,
  `attrlenther` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `isvalidate` INT NULL DEFAULT NULL,
  `isline` INT NULL DEFAULT NULL,
  PRIMARY KEY (`maid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- member_class (GALVATRA.Model member_class.cs, GALVATRA.Entity member_class.cs)
CREATE TABLE `member_class` (
  `mcid` INT NOT NULL AUTO_INCREMENT,
  `rankname` VARCHAR(255) DEFAULT NULL,
  `isinter` INT NULL DEFAULT NULL,
  `integra` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `lockin` INT NULL DEFAULT NULL,
  PRIMARY KEY (`mcid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- member_value (GALVATRA.Model member_value.cs, GALVATRA.Entity member_value.cs)
CREATE TABLE `member_value` (
  `mvid` INT NOT NULL AUTO_INCREMENT,
  `userid` INT NULL DEFAULT NULL,
  PRIMARY KEY (`mvid`),
  KEY `ix_member_value_userid` (`userid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- menulink (GALVATRA.Model menulink.cs, GALVATRA.Entity menulink.cs)
CREATE TABLE `menulink` (
  `mlid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `type` INT NULL DEFAULT NULL,
  `topmlid` INT NULL DEFAULT NULL,
  `menuname` VARCHAR(255) DEFAULT NULL,
  `linkurl` VARCHAR(255) DEFAULT NULL,
  `isshow` INT NULL DEFAULT NULL,
  `loadfun` VARCHAR(90) DEFAULT NULL,
  `classname` VARCHAR(150) DEFAULT NULL,
  `ismenu` INT NULL DEFAULT NULL,
  PRIMARY KEY (`mlid`),
  KEY `ix_menulink_topmlid` (`topmlid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- model (GALVATRA.Model model.cs, GALVATRA.Entity model.cs)
CREATE TABLE `model` (
  `mid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(150) DEFAULT NULL,
  `modelname` VARCHAR(255) DEFAULT NULL,
  `pagemax` INT NULL DEFAULT NULL,
  `pagesylte` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `lockin` INT NULL DEFAULT NULL,
  `isbase` INT NULL DEFAULT NULL,
  `istsn` INT NULL DEFAULT NULL,
  `isalbum` INT NULL DEFAULT NULL,
  `isextid` INT NULL DEFAULT NULL,
  `issid` INT NULL DEFAULT NULL,
  `isfgid` INT NULL DEFAULT NULL,
  `islinkdid` INT NULL DEFAULT NULL,
  `isorder` INT NULL DEFAULT NULL,
  `ismessage` INT NULL DEFAULT NULL,
  `ispurview` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`mid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- model_att (GALVATRA.Model model_att.cs, GALVATRA.Entity model_att.cs)
CREATE TABLE `model_att` (
  `aid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `mid` INT NULL DEFAULT NULL,
  `typename` VARCHAR(255) DEFAULT NULL,
  `typeremark` TEXT DEFAULT NULL,
  `attrname` VARCHAR(255) DEFAULT NULL,
  `inputtype` VARCHAR(45) DEFAULT NULL,
  `attrvalue` TEXT DEFAULT NULL,
  `attrsize` INT NULL DEFAULT NULL,
  `attrrow` INT NULL DEFAULT NULL,
  `attrlenther` INT NULL DEFAULT NULL,
  `isvalidate` INT NULL DEFAULT NULL,
  `validatetext` TEXT DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `issearch` INT NULL DEFAULT NULL,
  `lockin` INT NULL DEFAULT NULL,
  `islockin` INT NULL DEFAULT NULL,
  `issys` INT NULL DEFAULT NULL,
  PRIMARY KEY (`aid`),
  KEY `ix_model_att_mid` (`mid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- SecurityCenter (GALVATRA.Model SecurityCenter.cs, GALVATRA.Entity SecurityCenter.cs)
CREATE TABLE `SecurityCenter` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `FilePath` VARCHAR(255) DEFAULT NULL,
  `Remark` TEXT DEFAULT NULL,
  `UpDateTime` DATETIME NULL DEFAULT NULL,
  `Type` INT NULL DEFAULT NULL,
  `UserName` VARCHAR(50) DEFAULT NULL,
  `IP` VARCHAR(50) DEFAULT NULL,
  PRIMARY KEY (`ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- skin (GALVATRA.Model skin.cs, GALVATRA.Entity skin.cs)
CREATE TABLE `skin` (
  `skid` INT NOT NULL AUTO_INCREMENT,
  `name` VARCHAR(150) DEFAULT NULL,
  `code` VARCHAR(60) DEFAULT NULL,
  `lockin` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`skid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- subjectlist (GALVATRA.Model subjectlist.cs, GALVATRA.Entity subjectlist.cs)
CREATE TABLE `subjectlist` (
  `sid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `mid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `subjectname` VARCHAR(255) DEFAULT NULL,
  `keywords` VARCHAR(240) DEFAULT NULL,
  `description` TEXT DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `subpic` VARCHAR(255) DEFAULT NULL,
  `dirname` VARCHAR(150) DEFAULT NULL,
  `purview` VARCHAR(150) DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `styleid` INT NULL DEFAULT NULL,
  `ishtml` INT NULL DEFAULT NULL,
  `iswap` INT NULL DEFAULT NULL,
  `waptempalte` VARCHAR(255) DEFAULT NULL,
  `indextemplates` VARCHAR(255) DEFAULT NULL,
  `template` VARCHAR(255) DEFAULT NULL,
  `filenamestyle` VARCHAR(255) DEFAULT NULL,
  `dirpath` VARCHAR(255) DEFAULT NULL,
  `pagemax` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`sid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- templates (GALVATRA.Model templates.cs, GALVATRA.Entity templates.cs)
CREATE TABLE `templates` (
  `tmid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(150) DEFAULT NULL,
  `templatename` VARCHAR(255) DEFAULT NULL,
  `templatecode` VARCHAR(255) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `templatecontent` TEXT DEFAULT NULL,
  `pic` VARCHAR(150) DEFAULT NULL,
  `typeclass` VARCHAR(45) DEFAULT NULL,
  `styleclass` INT NULL DEFAULT NULL,
  `lockin` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`tmid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- typelist (GALVATRA.Model typelist.cs, GALVATRA.Entity typelist.cs)
CREATE TABLE `typelist` (
  `tid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `mid` INT NULL DEFAULT NULL,
  `topid` INT NULL DEFAULT NULL,
  `upid` INT NULL DEFAULT NULL,
  `exmid` INT NULL DEFAULT NULL,
  `linkid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `typename` VARCHAR(255) DEFAULT NULL,
  `othertypename` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `keywords` VARCHAR(240) DEFAULT NULL,
  `description` TEXT DEFAULT NULL,
  `typepic` VARCHAR(255) DEFAULT NULL,
  `typeindexpic` VARCHAR(255) DEFAULT NULL,
  `dirname` VARCHAR(150) DEFAULT NULL,
  `purview` VARCHAR(150) DEFAULT NULL,
  `ismenu` INT NULL DEFAULT NULL,
  `isaccessory` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `ispart` INT NULL DEFAULT NULL,
  `styleid` INT NULL DEFAULT NULL,
  `pageclass` INT NULL DEFAULT NULL,
  `indextemplates` VARCHAR(255) DEFAULT NULL,
  `template` VARCHAR(255) DEFAULT NULL,
  `readtemplate` VARCHAR(255) DEFAULT NULL,
  `filenamestyle` VARCHAR(255) DEFAULT NULL,
  `readnamestyle` VARCHAR(255) DEFAULT NULL,
  `typeurl` VARCHAR(255) DEFAULT NULL,
  `dirpath` VARCHAR(255) DEFAULT NULL,
  `iswap` INT NULL DEFAULT NULL,
  `waptempalte` VARCHAR(255) DEFAULT NULL,
  `wapreadtemplate` VARCHAR(255) DEFAULT NULL,
  `pagemax` INT NULL DEFAULT NULL,
  `wappagemax` INT NULL DEFAULT NULL,
  `onindex` INT NULL DEFAULT NULL,
  `gotoid` INT NULL DEFAULT NULL,
  `pageput` INT NULL DEFAULT NULL,
  `onlymastertable` INT NULL DEFAULT NULL,
  `conlymt` INT NULL DEFAULT NULL,
  `waponlymastertable` INT NULL DEFAULT NULL,
  `wapconlymt` INT NULL DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`tid`),
  KEY `ix_typelist_mid` (`mid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- vote_info (GALVATRA.Model vote_info.cs, GALVATRA.Entity vote_info.cs)
CREATE TABLE `vote_info` (
  `viid` INT NOT NULL AUTO_INCREMENT,
  `vtid` INT NULL DEFAULT NULL,
  `votename` VARCHAR(255) DEFAULT NULL,
  `votecount` INT NULL DEFAULT NULL,
  `voteoption1` VARCHAR(255) DEFAULT NULL,
  `voteoption2` VARCHAR(255) DEFAULT NULL,
  `voteoption3` VARCHAR(255) DEFAULT NULL,
  `voteoption4` VARCHAR(255) DEFAULT NULL,
  `voteoption5` VARCHAR(255) DEFAULT NULL,
  `voteoption6` VARCHAR(255) DEFAULT NULL,
  `voteoption7` VARCHAR(255) DEFAULT NULL,
  `voteoption8` VARCHAR(255) DEFAULT NULL,
  `voteoption9` VARCHAR(255) DEFAULT NULL,
  `voteoption10` VARCHAR(255) DEFAULT NULL,
  `X` TEXT DEFAULT NULL,
  `Y` INT NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  PRIMARY KEY (`viid`),
  KEY `ix_vote_info_vtid` (`vtid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- vote_result (GALVATRA.Model vote_result.cs, GALVATRA.Entity vote_result.cs)
CREATE TABLE `vote_result` (
  `vrid` INT NOT NULL AUTO_INCREMENT,
  `vtid` INT NULL DEFAULT NULL,
  `topic` TEXT DEFAULT NULL,
  `qt` TEXT DEFAULT NULL,
  `comment` TEXT DEFAULT NULL,
  `addip` VARCHAR(150) DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  PRIMARY KEY (`vrid`),
  KEY `ix_vote_result_vtid` (`vtid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- vote_typelist (GALVATRA.Model vote_typelist.cs, GALVATRA.Entity vote_typelist.cs)
CREATE TABLE `vote_typelist` (
  `vtid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NULL DEFAULT NULL,
  `lng` VARCHAR(150) DEFAULT NULL,
  `typename` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `addtime` DATETIME NULL DEFAULT NULL,
  `isclass` INT NULL DEFAULT NULL,
  `iswap` INT NULL DEFAULT NULL,
  `purview` VARCHAR(150) DEFAULT NULL,
  `ismail` INT NULL DEFAULT NULL,
  `putmail` VARCHAR(255) DEFAULT NULL,
  `mailcode` VARCHAR(255) DEFAULT NULL,
  `ismenu` INT NULL DEFAULT NULL,
  `isseccode` INT NULL DEFAULT NULL,
  PRIMARY KEY (`vtid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- WebCount (GALVATRA.Model WebCount.cs)
CREATE TABLE `WebCount` (
  `ID` INT NOT NULL AUTO_INCREMENT,
  `GALVATRACount` INT NULL DEFAULT NULL,
  PRIMARY KEY (`ID`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- mailinvite_list (GALVATRA.Entity mailinvite_list.cs)
CREATE TABLE `mailinvite_list` (
  `mlvlid` INT NOT NULL AUTO_INCREMENT,
  `mlvid` INT NOT NULL DEFAULT 0,
  `userid` INT NOT NULL DEFAULT 0,
  `name` VARCHAR(240) DEFAULT NULL,
  `sex` INT NOT NULL DEFAULT 0,
  `email` VARCHAR(255) DEFAULT NULL,
  `tel` VARCHAR(240) DEFAULT NULL,
  `address` VARCHAR(255) DEFAULT NULL,
  `isclass` INT NOT NULL DEFAULT 0,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`mlvlid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- mailinvite_type (GALVATRA.Entity mailinvite_type.cs)
CREATE TABLE `mailinvite_type` (
  `mlvid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(150) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `purview` INT NOT NULL DEFAULT 0,
  `isclass` INT NOT NULL DEFAULT 0,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`mlvid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- mailsend (GALVATRA.Entity mailsend.cs)
CREATE TABLE `mailsend` (
  `msid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(150) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `sendhow` INT NOT NULL DEFAULT 0,
  `sendtime` INT NOT NULL DEFAULT 0,
  `isclass` INT NOT NULL DEFAULT 0,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`msid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- mailsend_log (GALVATRA.Entity mailsend_log.cs)
CREATE TABLE `mailsend_log` (
  `mlid` INT NOT NULL AUTO_INCREMENT,
  `msid` INT NOT NULL DEFAULT 0,
  `sendmail` VARCHAR(255) DEFAULT NULL,
  `sendtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`mlid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- menubotton (GALVATRA.Entity menubotton.cs)
CREATE TABLE `menubotton` (
  `mbid` INT NOT NULL AUTO_INCREMENT,
  `lng` VARCHAR(30) DEFAULT NULL,
  `pid` INT NOT NULL DEFAULT 0,
  `linkealias` VARCHAR(75) DEFAULT NULL,
  `menuname` VARCHAR(255) DEFAULT NULL,
  `typeid` INT NOT NULL DEFAULT 0,
  `typename` VARCHAR(255) DEFAULT NULL,
  `typeclass` VARCHAR(30) DEFAULT NULL,
  `isclass` INT NOT NULL DEFAULT 0,
  `islockin` INT NOT NULL DEFAULT 0,
  `pic` VARCHAR(255) DEFAULT NULL,
  `urllink` VARCHAR(255) DEFAULT NULL,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`mbid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- order_info (GALVATRA.Entity order_info.cs)
CREATE TABLE `order_info` (
  `oiid` INT NOT NULL AUTO_INCREMENT,
  `oid` INT NOT NULL DEFAULT 0,
  `did` INT NOT NULL DEFAULT 0,
  `tsn` VARCHAR(255) DEFAULT NULL,
  `title` VARCHAR(255) DEFAULT NULL,
  `oprice` DOUBLE NOT NULL DEFAULT 0,
  `bprice` DOUBLE NOT NULL DEFAULT 0,
  `countprice` DOUBLE NOT NULL DEFAULT 0,
  `amount` INT NOT NULL DEFAULT 0,
  `inventory` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`oiid`),
  KEY `ix_order_info_oid` (`oid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- orders (GALVATRA.Entity orders.cs)
CREATE TABLE `orders` (
  `oid` INT NOT NULL AUTO_INCREMENT,
  `ordersn` VARCHAR(150) DEFAULT NULL,
  `userid` INT NOT NULL DEFAULT 0,
  `ordertype` INT NOT NULL DEFAULT 0,
  `osid` INT NOT NULL DEFAULT 0,
  `opid` INT NOT NULL DEFAULT 0,
  `shippingsn` VARCHAR(45) DEFAULT NULL,
  `paysn` VARCHAR(45) DEFAULT NULL,
  `consignee` VARCHAR(150) DEFAULT NULL,
  `country` INT NOT NULL DEFAULT 0,
  `province` INT NOT NULL DEFAULT 0,
  `city` INT NOT NULL DEFAULT 0,
  `district` INT NOT NULL DEFAULT 0,
  `address` VARCHAR(200) DEFAULT NULL,
  `zipcode` VARCHAR(60) DEFAULT NULL,
  `tel` VARCHAR(60) DEFAULT NULL,
  `mobile` VARCHAR(60) DEFAULT NULL,
  `email` VARCHAR(200) DEFAULT NULL,
  `sendtime` VARCHAR(150) DEFAULT NULL,
  `invpayee` VARCHAR(255) DEFAULT NULL,
  `invcontent` TEXT DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `treatnote` TEXT DEFAULT NULL,
  `paytime` INT NOT NULL DEFAULT 0,
  `shippingtime` INT NOT NULL DEFAULT 0,
  `productmoney` DOUBLE NOT NULL DEFAULT 0,
  `shippingmoney` DOUBLE NOT NULL DEFAULT 0,
  `paymoney` DOUBLE NOT NULL DEFAULT 0,
  `orderamount` DOUBLE NOT NULL DEFAULT 0,
  `discount` DOUBLE NOT NULL DEFAULT 0,
  `integral` INT NOT NULL DEFAULT 0,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`oid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- orders_pay (GALVATRA.Entity orders_pay.cs)
CREATE TABLE `orders_pay` (
  `opid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NOT NULL DEFAULT 0,
  `payname` VARCHAR(255) DEFAULT NULL,
  `paycontent` TEXT DEFAULT NULL,
  `paycode` VARCHAR(60) DEFAULT NULL,
  `payis` INT NOT NULL DEFAULT 0,
  `payplugver` VARCHAR(60) DEFAULT NULL,
  `pluglist` TEXT DEFAULT NULL,
  `isclass` INT NOT NULL DEFAULT 0,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`opid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- orders_payreceipt (GALVATRA.Entity orders_payreceipt.cs)
CREATE TABLE `orders_payreceipt` (
  `oprid` INT NOT NULL AUTO_INCREMENT,
  `oid` INT NOT NULL DEFAULT 0,
  `opid` INT NOT NULL DEFAULT 0,
  `paysn` VARCHAR(255) DEFAULT NULL,
  `ordersn` VARCHAR(255) DEFAULT NULL,
  `orderamount` DOUBLE NOT NULL DEFAULT 0,
  `bankaccount` VARCHAR(255) DEFAULT NULL,
  `bankname` VARCHAR(255) DEFAULT NULL,
  `username` VARCHAR(150) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `userid` INT NOT NULL DEFAULT 0,
  `isclass` INT NOT NULL DEFAULT 0,
  `paytime` INT NOT NULL DEFAULT 0,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`oprid`),
  KEY `ix_orders_payreceipt_oid` (`oid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- orders_shipping (GALVATRA.Entity orders_shipping.cs)
CREATE TABLE `orders_shipping` (
  `osid` INT NOT NULL AUTO_INCREMENT,
  `pid` INT NOT NULL DEFAULT 0,
  `title` VARCHAR(255) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `price` DOUBLE NOT NULL DEFAULT 0,
  `markup` INT NOT NULL DEFAULT 0,
  `isclass` INT NOT NULL DEFAULT 0,
  `iscash` INT NOT NULL DEFAULT 0,
  `isinsure` INT NOT NULL DEFAULT 0,
  `insureper` INT NOT NULL DEFAULT 0,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`osid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- orders_shipreceipt (GALVATRA.Entity orders_shipreceipt.cs)
CREATE TABLE `orders_shipreceipt` (
  `osrid` INT NOT NULL AUTO_INCREMENT,
  `oid` INT NOT NULL DEFAULT 0,
  `osid` INT NOT NULL DEFAULT 0,
  `shippingsn` VARCHAR(60) DEFAULT NULL,
  `ordersn` VARCHAR(60) DEFAULT NULL,
  `shippingmoney` DOUBLE NOT NULL DEFAULT 0,
  `username` VARCHAR(150) DEFAULT NULL,
  `content` TEXT DEFAULT NULL,
  `userid` INT NOT NULL DEFAULT 0,
  `isclass` INT NOT NULL DEFAULT 0,
  `addtime` INT NOT NULL DEFAULT 0,
  PRIMARY KEY (`osrid`),
  KEY `ix_orders_shipreceipt_oid` (`oid`)
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;

-- Day_Count (no entity in the tree; Common/Count.aspx.cs reads and updates its one row)
CREATE TABLE `Day_Count` (
  `DayCount` INT NOT NULL DEFAULT 0,
  `GALVATRAYear` INT NOT NULL DEFAULT 0,
  `GALVATRAMonth` INT NOT NULL DEFAULT 0,
  `GALVATRADay` INT NOT NULL DEFAULT 0
) ENGINE=InnoDB DEFAULT CHARSET=utf8mb4;
