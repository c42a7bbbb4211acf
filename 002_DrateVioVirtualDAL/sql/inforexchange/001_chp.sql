-- The WMS integration database (database inforexchange, the connection string "inforexchange" of
-- Services.InforExchange): the staging tables between this system and Infor WMS. .ci/setup runs
-- this folder against that database, not against dratevio. Each file can be run again.
-- This system writes the storers, SKUs and receipts with what happened to them (the *FLAG column:
-- 0 new, 2 changed, 3 removed) for the WMS to take; the WMS writes the orders it shipped with their
-- lines and the stock by lot, location and id with flag 0, and this system marks what it imported
-- with 1 (and an order with the billing code of the dispatch it made and when).

CREATE EXTENSION IF NOT EXISTS hstore;

CREATE TABLE IF NOT EXISTS public.chpstorer (
    ststorer   varchar(15) NOT NULL,
    stwhseid   varchar(30) NOT NULL,
    sttype     varchar(1),
    stcompany  varchar(45),
    staddress1 varchar(45),
    staddress2 varchar(45),
    staddress3 varchar(45),
    staddress4 varchar(45),
    stcity     varchar(45),
    ststate    varchar(2),
    stzip      varchar(18),
    stcountry  varchar(30),
    stcontact1 varchar(30),
    stcontact2 varchar(30),
    stphone1   varchar(18),
    stphone2   varchar(18),
    stfax1     varchar(18),
    stfax2     varchar(18),
    stemail1   varchar(60),
    stemail2   varchar(60),
    stsusr1    varchar(30),
    stsusr2    varchar(30),
    stsusr3    varchar(30),
    stsusr4    varchar(30),
    stsusr5    varchar(30),
    stsusr6    varchar(30),
    stnotes1   text,
    stnotes2   text,
    stflag     varchar(1)  NOT NULL,
    stag       varchar(30),
    PRIMARY KEY (ststorer, stwhseid)
);

CREATE TABLE IF NOT EXISTS public.chpsku (
    skstorer      varchar(15) NOT NULL,
    sksku         varchar(50) NOT NULL,
    skdescr       varchar(60),
    sksusr1       varchar(30),
    sksusr2       varchar(30),
    sksusr3       varchar(30),
    sksusr4       varchar(30),
    sksusr5       varchar(30),
    sksusr6       varchar(30),
    sksusr7       varchar(30),
    sksusr8       varchar(30),
    sksusr9       varchar(30),
    sksusr10      varchar(30),
    skpackkey     varchar(50),
    skstdgrosswgt numeric,
    skstdnetwgt   numeric,
    skstdcube     numeric,
    sktare        numeric,
    skprice       numeric,
    skcost        numeric,
    sknotes1      text,
    sknotes2      text,
    skflag        varchar(1)  NOT NULL,
    PRIMARY KEY (skstorer, sksku)
);

CREATE TABLE IF NOT EXISTS public.chpreceipt (
    rcwhseid        varchar(30),
    rcreceipt       varchar(10) NOT NULL,
    rcexternreceipt varchar(32),
    rcstorer        varchar(15),
    rcreceiptdate   timestamp,
    rccarrier       varchar(15),
    rcopenqty       numeric,
    rcstatus        varchar(10),
    rcgrossweig     numeric,
    rctotalvol      numeric,
    rctype          varchar(10),
    rcnotes         text,
    rcflag          varchar(1)  NOT NULL,
    PRIMARY KEY (rcreceipt)
);

CREATE TABLE IF NOT EXISTS public.chpreceiptdetail (
    rdwhseid        varchar(30),
    rdreceipt       varchar(10) NOT NULL,
    rdreceiptlineno varchar(5)  NOT NULL,
    rdextreceipt    varchar(32),
    rdextrlineno    varchar(20),
    rdstorer        varchar(15),
    rdsku           varchar(50),
    rdstatus        varchar(10),
    rddatereceived  timestamp,
    rdqtyexpected   numeric,
    uom             varchar(10),
    lottable01      varchar(50),
    lottable02      varchar(50),
    lottable03      varchar(50),
    lottable04      timestamp,
    lottable05      timestamp,
    lottable06      varchar(50),
    lottable07      varchar(50),
    lottable08      varchar(50),
    lottable09      varchar(50),
    lottable10      varchar(50),
    cube            numeric,
    grosswgt        numeric,
    netwgt          numeric,
    unitprice       numeric,
    rdflag          varchar(1)  NOT NULL,
    PRIMARY KEY (rdreceipt, rdreceiptlineno)
);

CREATE TABLE IF NOT EXISTS public.chporders (
    ohwhseid            varchar(30) NOT NULL,
    ohorder             varchar(10) NOT NULL,
    ohexternorderkey    varchar(32),
    ohstorer            varchar(15),
    ohconsignee         varchar(15),
    ohorderdate         timestamp,
    ohactualshipdate    timestamp,
    ohstatus            varchar(10),
    ohtype              varchar(10),
    ohnotes             text,
    ohflag              varchar(1)  NOT NULL DEFAULT '0',
    ohcodigofaturamento int,
    ohdtimportacao      timestamp,
    PRIMARY KEY (ohorder)
);

CREATE TABLE IF NOT EXISTS public.chporderdetail (
    odwhseid      varchar(30),
    odorder       varchar(10) NOT NULL,
    odorderlineno varchar(5)  NOT NULL,
    odstorer      varchar(15),
    odsku         varchar(50) NOT NULL,
    odopenqty     numeric,
    odshippedqty  numeric     NOT NULL DEFAULT 0,
    oduom         varchar(10),
    odlot         varchar(10),
    odflag        varchar(1)  NOT NULL DEFAULT '0',
    PRIMARY KEY (odorder, odorderlineno)
);

CREATE TABLE IF NOT EXISTS public.chplotxlocxid (
    ltwhseid       varchar(30) NOT NULL,
    ltstorer       varchar(15),
    ltsku          varchar(50) NOT NULL,
    ltlot          varchar(10) NOT NULL,
    ltloc          varchar(10) NOT NULL,
    ltid           varchar(18) NOT NULL DEFAULT '',
    ltqty          numeric     NOT NULL DEFAULT 0,
    ltqtyallocated numeric     NOT NULL DEFAULT 0,
    ltqtypicked    numeric     NOT NULL DEFAULT 0,
    ltflag         varchar(1)  NOT NULL DEFAULT '0',
    ltdtimportacao timestamp,
    PRIMARY KEY (ltlot, ltloc, ltid)
);
