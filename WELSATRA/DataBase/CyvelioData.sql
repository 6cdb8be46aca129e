-- WELSATRA 账套数据库：表结构与初始数据（SQLite，文件仍名为 .mdb）
-- 构建时执行：sqlite3 X.mdb < CyvelioData.sql
PRAGMA encoding = 'UTF-8';
BEGIN TRANSACTION;

-- 称重记录：Type、Item..Driver 存编码，State 为完成标志
CREATE TABLE WeightRecord (
    Id integer PRIMARY KEY AUTOINCREMENT,
    Code text NOT NULL DEFAULT '',
    Card text NOT NULL DEFAULT '',
    CarCode text NOT NULL DEFAULT '',
    Type text NOT NULL DEFAULT '',
    Item text NOT NULL DEFAULT '',
    Specs text NOT NULL DEFAULT '',
    Place text NOT NULL DEFAULT '',
    Send text NOT NULL DEFAULT '',
    Accept text NOT NULL DEFAULT '',
    Carry text NOT NULL DEFAULT '',
    Model text NOT NULL DEFAULT '',
    Driver text NOT NULL DEFAULT '',
    Spare text NOT NULL DEFAULT '',
    TxtBy2 text NOT NULL DEFAULT '',
    NumBy1 decimal NOT NULL DEFAULT 0,
    NumBy2 decimal NOT NULL DEFAULT 0,
    Gross decimal NOT NULL DEFAULT 0,
    Tare decimal NOT NULL DEFAULT 0,
    Net decimal NOT NULL DEFAULT 0,
    EndNet decimal NOT NULL DEFAULT 0,
    Price decimal NOT NULL DEFAULT 0,
    Money decimal NOT NULL DEFAULT 0,
    DeductWei decimal NOT NULL DEFAULT 0,
    DeductRate decimal NOT NULL DEFAULT 0,
    Impurity decimal NOT NULL DEFAULT 0,
    ImpurityRate decimal NOT NULL DEFAULT 0,
    InhereWei decimal NOT NULL DEFAULT 0,
    DifferWei decimal NOT NULL DEFAULT 0,
    G_Time text NOT NULL DEFAULT '',
    T_Time text NOT NULL DEFAULT '',
    N_Time text NOT NULL DEFAULT '',
    G_Oper text NOT NULL DEFAULT '',
    T_Oper text NOT NULL DEFAULT '',
    W_Date text NOT NULL DEFAULT '',
    State boolean NOT NULL DEFAULT 0
);

-- 交易类型：第一行“全部”（界面去掉第一项）
CREATE TABLE WeightType (
    Code text PRIMARY KEY,
    Name text NOT NULL DEFAULT ''
);

-- 基础资料：Flag 为种类，Rank 为货名单价（其它为 0）
CREATE TABLE BaseData (
    Id integer PRIMARY KEY AUTOINCREMENT,
    Flag text NOT NULL,
    Code text NOT NULL,
    Name text NOT NULL DEFAULT '',
    Rank decimal NOT NULL DEFAULT 0
);

-- 车辆：Tare 不为 0 时为预存皮重
CREATE TABLE CarInfo (
    CarCode text PRIMARY KEY,
    Driver text NOT NULL DEFAULT '',
    Tare decimal NOT NULL DEFAULT 0
);

-- IC 卡
CREATE TABLE CardInfo (
    Card text PRIMARY KEY,
    CarCode text NOT NULL DEFAULT '',
    Type text NOT NULL DEFAULT '',
    Item text NOT NULL DEFAULT '',
    Specs text NOT NULL DEFAULT '',
    Place text NOT NULL DEFAULT '',
    Send text NOT NULL DEFAULT '',
    Accept text NOT NULL DEFAULT '',
    Carry text NOT NULL DEFAULT '',
    Model text NOT NULL DEFAULT '',
    Driver text NOT NULL DEFAULT '',
    Spare text NOT NULL DEFAULT '',
    TxtBy2 text NOT NULL DEFAULT '',
    NumBy1 decimal NOT NULL DEFAULT 0,
    NumBy2 decimal NOT NULL DEFAULT 0,
    Tare decimal NOT NULL DEFAULT 0
);

-- 字段设置：Caption 为空则隐藏；Ctrl 为界面控件名；Retain 为保留上一车的值
CREATE TABLE FieldSet (
    Field text PRIMARY KEY,
    Caption text NOT NULL DEFAULT '',
    Retain boolean NOT NULL DEFAULT 0,
    Ctrl text NOT NULL DEFAULT ''
);

-- 数值位数与舍入方式（0 四舍五入，1 舍去，2 进位）
CREATE TABLE NumDigit (
    GrossDigit integer NOT NULL DEFAULT 0,
    GrossRound integer NOT NULL DEFAULT 0,
    TareDigit integer NOT NULL DEFAULT 0,
    TareRound integer NOT NULL DEFAULT 0,
    NetDigit integer NOT NULL DEFAULT 0,
    NetRound integer NOT NULL DEFAULT 0,
    EndNetDigit integer NOT NULL DEFAULT 0,
    EndNetRound integer NOT NULL DEFAULT 0,
    MoneyDigit integer NOT NULL DEFAULT 2,
    MoneyRound integer NOT NULL DEFAULT 0,
    PriceDigit integer NOT NULL DEFAULT 2,
    PriceRound integer NOT NULL DEFAULT 0,
    DeductWeightDigit integer NOT NULL DEFAULT 0,
    DeductWeightRound integer NOT NULL DEFAULT 0,
    DeductRateDigit integer NOT NULL DEFAULT 2,
    DeductRateRound integer NOT NULL DEFAULT 0
);

-- 单位信息
CREATE TABLE BaseInfo (
    Id integer PRIMARY KEY,
    Company text NOT NULL DEFAULT ''
);

-- 单据打印参数：Type 为交易类型名称
CREATE TABLE BillParam (
    Type text PRIMARY KEY,
    BillName text NOT NULL DEFAULT '',
    PrintTitle text NOT NULL DEFAULT '',
    Preview boolean NOT NULL DEFAULT 0
);

-- 操作员与权限
CREATE TABLE UserInfo (
    Code text PRIMARY KEY,
    Name text NOT NULL DEFAULT '',
    Role text NOT NULL DEFAULT ''
);

CREATE TABLE RolePower (
    Role text NOT NULL,
    Power text NOT NULL,
    PRIMARY KEY (Role, Power)
);

-- 仪表读数日志
CREATE TABLE WeightLog (
    Id integer PRIMARY KEY AUTOINCREMENT,
    CarCode text NOT NULL DEFAULT '',
    Value decimal NOT NULL DEFAULT 0,
    Time text NOT NULL DEFAULT ''
);

-- 称重记录视图：编码换成名称（找不到名称时：货名等为空，类型与操作员保留编码）
CREATE VIEW V_WeightRecord AS
SELECT
    w.Id AS Id,
    w.Code AS Code,
    w.Card AS Card,
    w.CarCode AS CarCode,
    COALESCE((SELECT t.Name FROM WeightType t WHERE t.Code = w.Type), w.Type) AS Type,
    COALESCE((SELECT b.Name FROM BaseData b WHERE b.Flag = 'Item' AND b.Code = w.Item), '') AS Item,
    COALESCE((SELECT b.Name FROM BaseData b WHERE b.Flag = 'Specs' AND b.Code = w.Specs), '') AS Specs,
    COALESCE((SELECT b.Name FROM BaseData b WHERE b.Flag = 'Place' AND b.Code = w.Place), '') AS Place,
    COALESCE((SELECT b.Name FROM BaseData b WHERE b.Flag = 'Send' AND b.Code = w.Send), '') AS Send,
    COALESCE((SELECT b.Name FROM BaseData b WHERE b.Flag = 'Accept' AND b.Code = w.Accept), '') AS Accept,
    COALESCE((SELECT b.Name FROM BaseData b WHERE b.Flag = 'Carry' AND b.Code = w.Carry), '') AS Carry,
    COALESCE((SELECT b.Name FROM BaseData b WHERE b.Flag = 'Model' AND b.Code = w.Model), '') AS Model,
    COALESCE((SELECT b.Name FROM BaseData b WHERE b.Flag = 'Driver' AND b.Code = w.Driver), '') AS Driver,
    w.Spare AS Spare,
    w.TxtBy2 AS TxtBy2,
    w.NumBy1 AS NumBy1,
    w.NumBy2 AS NumBy2,
    w.Gross AS Gross,
    w.Tare AS Tare,
    w.Net AS Net,
    w.EndNet AS EndNet,
    w.Price AS Price,
    w.Money AS Money,
    w.DeductWei AS DeductWei,
    w.DeductRate AS DeductRate,
    w.Impurity AS Impurity,
    w.ImpurityRate AS ImpurityRate,
    w.InhereWei AS InhereWei,
    w.DifferWei AS DifferWei,
    w.G_Time AS G_Time,
    w.T_Time AS T_Time,
    w.N_Time AS N_Time,
    COALESCE((SELECT u.Name FROM UserInfo u WHERE u.Code = w.G_Oper), w.G_Oper) AS G_Oper,
    COALESCE((SELECT u.Name FROM UserInfo u WHERE u.Code = w.T_Oper), w.T_Oper) AS T_Oper,
    w.W_Date AS W_Date,
    w.State AS State
FROM WeightRecord w;

-- ---------------------------------------------------------------- 初始数据
INSERT INTO WeightType (Code, Name) VALUES ('0', '全部');
INSERT INTO WeightType (Code, Name) VALUES ('1', '采购');
INSERT INTO WeightType (Code, Name) VALUES ('2', '销售');
INSERT INTO WeightType (Code, Name) VALUES ('3', '对外');

INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Item', '001', '玉米', 2.5);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Item', '002', '小麦', 2.8);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Item', '003', '大豆', 4.2);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Specs', '001', '一级', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Specs', '002', '二级', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Place', '001', '黑龙江', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Place', '002', '河南', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Send', '001', '北方粮贸公司', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Send', '002', '中原农场', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Accept', '001', '华北饲料厂', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Accept', '002', '东方面粉厂', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Carry', '001', '顺达运输', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Carry', '002', '安通物流', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Model', '001', '半挂车', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Model', '002', '厢式货车', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Driver', '001', '王师傅', 0);
INSERT INTO BaseData (Flag, Code, Name, Rank) VALUES ('Driver', '002', '赵师傅', 0);

INSERT INTO CarInfo (CarCode, Driver, Tare) VALUES ('京A12345', '001', 5000);
INSERT INTO CarInfo (CarCode, Driver, Tare) VALUES ('京B67890', '002', 0);

INSERT INTO CardInfo (Card, CarCode, Type, Item, Specs, Place, Send, Accept, Carry, Model, Driver, Spare, TxtBy2, NumBy1, NumBy2, Tare)
VALUES ('0012345678', '京B67890', '2', '002', '001', '002', '002', '001', '001', '001', '002', '', '', 0, 0, 4000);

INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Code', '单号', 0, 'Lab_Code');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Type', '类型', 0, 'Com_Type');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('CarCode', '车号', 0, 'Txt_CarCode');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Card', '卡号', 0, 'Txt_Card');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Item', '货名', 0, 'Txt_Item');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Specs', '规格', 0, 'Txt_Specs');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Place', '产地', 0, 'Txt_Place');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Send', '发货单位', 1, 'Txt_Send');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Accept', '收货单位', 1, 'Txt_Accept');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Carry', '运输单位', 0, 'Txt_Carry');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Model', '车型', 0, 'Txt_Model');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Driver', '司机', 0, 'Txt_Driver');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Spare', '备注', 0, 'Txt_TxtBy1');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('TxtBy2', '', 0, 'Txt_TxtBy2');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('NumBy1', '数量', 0, 'Txt_NumBy1');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('NumBy2', '件数', 0, 'Txt_NumBy2');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Gross', '毛重', 0, 'FloatTxt_Gross');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Tare', '皮重', 0, 'FloatTxt_Tare');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Net', '净重', 0, 'FloatTxt_Net');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('EndNet', '实重', 0, 'FloatTxt_EndNet');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Price', '单价', 0, 'FloatTxt_Price');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Money', '金额', 0, 'FloatTxt_Money');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('InhereWei', '原发数', 0, 'FloatTxt_InhereWei');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('DifferWei', '差吨', 0, 'FloatTxt_DifferWei');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('DeductWei', '扣重', 0, 'FloatTxt_DeductWei');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('DeductRate', '扣率', 0, 'FloatTxt_DeductRate');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('Impurity', '扣杂', 0, 'FloatTxt_Impurity');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('ImpurityRate', '杂率', 0, 'FloatTxt_ImpurityRate');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('G_Oper', '毛重司磅员', 0, '');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('T_Oper', '皮重司磅员', 0, '');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('G_Time', '毛重时间', 0, '');
INSERT INTO FieldSet (Field, Caption, Retain, Ctrl) VALUES ('T_Time', '皮重时间', 0, '');

INSERT INTO NumDigit (GrossDigit, GrossRound, TareDigit, TareRound, NetDigit, NetRound, EndNetDigit, EndNetRound,
    MoneyDigit, MoneyRound, PriceDigit, PriceRound, DeductWeightDigit, DeductWeightRound, DeductRateDigit, DeductRateRound)
VALUES (0, 0, 0, 0, 0, 0, 0, 0, 2, 0, 2, 0, 0, 0, 2, 0);

INSERT INTO BaseInfo (Id, Company) VALUES (1, '华北粮油储运有限公司');

INSERT INTO BillParam (Type, BillName, PrintTitle, Preview) VALUES ('采购', 'Ticket', '采购过磅单', 0);
INSERT INTO BillParam (Type, BillName, PrintTitle, Preview) VALUES ('销售', 'Ticket', '销售过磅单', 1);
INSERT INTO BillParam (Type, BillName, PrintTitle, Preview) VALUES ('对外', 'Ticket', '对外过磅单', 0);

INSERT INTO UserInfo (Code, Name, Role) VALUES ('001', '张三', '管理员');
INSERT INTO UserInfo (Code, Name, Role) VALUES ('002', '李四', '司磅员');

INSERT INTO RolePower (Role, Power) VALUES ('管理员', 'BillSave');
INSERT INTO RolePower (Role, Power) VALUES ('管理员', 'BillPrint');
INSERT INTO RolePower (Role, Power) VALUES ('司磅员', 'BillSave');

COMMIT;
