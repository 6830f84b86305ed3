-- 各窗体读写的表（最简形式）：Order.sqlite 用 Order_Info，dp.sqlite 用 Dp_Info，Purchase.sqlite 用 Purchase_Info
CREATE TABLE IF NOT EXISTS Order_Info (OrderNo TEXT, Thumb_url TEXT, Spec1 TEXT, Number TEXT, Price TEXT, ReceiverPeople TEXT, ReceiverPhone TEXT, ReceiverAddress TEXT, PddRemake TEXT, BuyOrderNo TEXT, PurchasingAccount TEXT);
CREATE TABLE IF NOT EXISTS Dp_Info (id INTEGER PRIMARY KEY, Dp_no TEXT, code TEXT, msg_state TEXT);
CREATE TABLE IF NOT EXISTS Purchase_Info (id INTEGER PRIMARY KEY, PurchasePlatformType TEXT, PurchaseLoginCode TEXT, PddToken TEXT, PurchaseLoginCodeNickname TEXT, IsDefault TEXT);
