-- NewInsManager PostgreSQL schema (database insidebankdb, owner insuser); load into an empty database.

create table gbank_type (
    bank_type_id    varchar(2)   not null,
    bank_type_nm    varchar(100),
    constraint pk_gbank_type primary key (bank_type_id)
);

create table gbank (
    bank_type_id    varchar(2)   not null,
    bank_id         varchar(10)  not null,
    bank_nm         varchar(100),
    sort_order      integer,
    constraint pk_gbank primary key (bank_type_id, bank_id)
);

create table gbanking_type (
    bank_type_id    varchar(2)   not null,
    bank_id         varchar(10)  not null,
    banking_type_id varchar(10)  not null,
    banking_type_nm varchar(100),
    constraint pk_gbanking_type primary key (bank_type_id, bank_id, banking_type_id)
);

create table gonline_info (
    online_info_id  varchar(50)  not null,
    online_info_nm  varchar(100),
    co_reg_nb       varchar(20),
    cif_no          varchar(50),
    contract_id     varchar(20),
    bank_type_id    varchar(2),
    bank_id         varchar(10),
    banking_type_id varchar(10),
    online_web_id   varchar(50),
    online_web_pwd  varchar(128),
    tel_nb          varchar(128),
    multi_gbn       varchar(1),
    master_gbn      varchar(1),
    seungin_gbn     varchar(1),
    cert_nm         varchar(500),
    cert_reg_org    varchar(100),
    cert_reg_date   varchar(20),
    cert_exp_date   varchar(20),
    cert_pwd        varchar(128),
    tran_pwd        varchar(128),
    sort_order      integer,
    use_yn          varchar(1)   default 'Y',
    constraint pk_gonline_info primary key (online_info_id)
);

create table gonline_cert (
    online_info_id  varchar(50)  not null,
    mac_addr        varchar(20)  not null,
    cert_path       varchar(1000),
    last_date       varchar(14),
    constraint pk_gonline_cert primary key (online_info_id, mac_addr)
);

create table gacct (
    acct_seq        integer      not null,
    acct_type_id    varchar(2),
    acct_nb         varchar(128) not null,
    acct_nb_new     varchar(128),
    acct_nb_old     varchar(128),
    acct_nb_ip      varchar(128),
    acct_nb_link    varchar(128),
    acct_nb_at      varchar(128),
    acct_pwd        varchar(128),
    acct_tran_pwd   varchar(128),
    balance         numeric,
    amt_ji_avail    numeric,
    acct_tonghwa    varchar(10),
    acct_nm         varchar(200),
    acct_nick       varchar(200),
    acct_owner_nm   varchar(200),
    last_info_upd_dt      varchar(20),
    first_hist_upd_date   varchar(20),
    last_hist_upd_dt      varchar(20),
    last_tran_upd_dt      varchar(20),
    first_dbhist_upd_date varchar(20),
    last_dbhist_upd_dt    varchar(20),
    use_yn          varchar(1)   default 'Y',
    constraint pk_gacct primary key (acct_seq)
);

create table gacct_online_info (
    acct_seq        integer      not null,
    online_info_id  varchar(50)  not null,
    inquiry_yn      varchar(1)   default 'Y',
    constraint pk_gacct_online_info primary key (acct_seq, online_info_id)
);

create table gacct_tr_dd (
    acct_seq        integer      not null,
    tr_date         varchar(8)   not null,
    tr_date_seq     integer      not null,
    tr_time         varchar(6),
    tr_ipji_gbn     varchar(1),
    tr_amt          numeric,
    tr_af_amt       numeric,
    br_cd           varchar(20),
    br_nm           varchar(100),
    jukyo           varchar(100),
    naeyong         varchar(200),
    amt_int_ji      numeric,
    acct_nb_link    varchar(128),
    cms_nb          varchar(50),
    tr_af_date      varchar(8),
    constraint pk_gacct_tran_dd primary key (acct_seq, tr_date, tr_date_seq)
);

create table gacct_tr_fd (
    acct_seq        integer      not null,
    tr_date         varchar(8)   not null,
    tr_date_seq     integer      not null,
    tr_time         varchar(6),
    tr_ipji_gbn     varchar(1),
    tr_amt          numeric,
    tr_af_amt       numeric,
    br_nm           varchar(100),
    jukyo           varchar(100),
    naeyong         varchar(200),
    amt_int_ji      numeric,
    constraint pk_gacct_tr_fd primary key (acct_seq, tr_date, tr_date_seq)
);

create table glog (
    log_date        varchar(8)   not null,
    log_time        varchar(6),
    log_time_msec   varchar(20),
    log_level       varchar(10),
    contract_id     varchar(20),
    bank_user_id    varchar(50),
    user_ip         varchar(50),
    message         text
);
create index ix_glog_date on glog (log_date, log_time);

create table gtrack_log (
    log_date        varchar(8)   not null,
    log_time        varchar(20),
    contract_id     varchar(20),
    bank_user_id    varchar(50),
    user_ip         varchar(50),
    message         text,
    config_info1    text,
    config_info2    text,
    config_info3    text,
    config_info4    text,
    menu_name       varchar(100),
    menu_id         varchar(20)
);
create index ix_gtrack_log_date on gtrack_log (log_date, log_time);

create table gsys_config (
    crypt_mode      varchar(10),
    pi_encrypt_yn   varchar(1)
);

create table gcard (
    card_seq        integer      not null,
    card_nb         varchar(128),
    bill_acct_nb    varchar(128),
    card_pwd        varchar(128),
    card_nm         varchar(200),
    card_exp_date   varchar(20),
    card_cvc_nb     varchar(128),
    card_owner_nm   varchar(200),
    card_user_nm    varchar(200),
    card_bill_day   varchar(10),
    card_sp_yn      varchar(1),
    card_sp_dt      varchar(20),
    last_info_upd_dt      varchar(20),
    last_bill_upd_dt      varchar(20),
    last_appr_upd_dt      varchar(20),
    last_appr_buy_upd_dt  varchar(20),
    last_limit_upd_dt     varchar(20),
    use_yn          varchar(1)   default 'Y',
    reg_dt          varchar(20),
    upd_dt          varchar(20),
    bill_amt        numeric,
    bill_bank_id    varchar(10),
    bill_bank_nm    varchar(200),
    first_bill_upd_date     varchar(20),
    first_appr_upd_date     varchar(20),
    first_appr_buy_upd_date varchar(20),
    constraint pk_gcard primary key (card_seq)
);

create table gksnet_card (
    card_ini        varchar(10)  not null,
    card_no         varchar(128) not null,
    sett_acct_no    varchar(128),
    memb_tel        varchar(128),
    before_card     varchar(128),
    contract_id     varchar(20),
    class           varchar(10),
    corp_name       varchar(200),
    corp_biz_no     varchar(20),
    corp_no         varchar(20),
    estb_no         varchar(20),
    cust_no         varchar(20),
    user_no         varchar(20),
    user_name       varchar(200),
    last_info_upd_dt      varchar(20),
    last_bill_upd_dt      varchar(20),
    last_appr_upd_dt      varchar(20),
    last_appr_buy_upd_dt  varchar(20),
    last_limit_upd_dt     varchar(20),
    constraint pk_gksnet_card primary key (card_ini, card_no)
);

create table gerp_dsn_info (
    contract_id     varchar(20)  not null,
    pwd             varchar(128),
    sap_password    varchar(128),
    amaranth_pw     varchar(128),
    connect_type    varchar(10),
    db_type         varchar(10),
    dsn             varchar(500),
    uid             varchar(100),
    remote_yn       varchar(1),
    remote_uri      varchar(500),
    sap_applicationname   varchar(200),
    sap_applicationserver varchar(200),
    sap_client            varchar(20),
    sap_user              varchar(100),
    sap_system            varchar(100),
    sap_systemnumber      varchar(20),
    sap_language          varchar(10),
    sap_messageserver     varchar(200),
    sap_groupname         varchar(200),
    file_recv_path        varchar(500),
    file_recv_backyn      varchar(1),
    file_send_path        varchar(500),
    file_extension        varchar(20),
    file_headeryn         varchar(1),
    file_separator        varchar(10),
    file_crypto           varchar(10),
    file_remote_uri       varchar(500),
    ip              varchar(50),
    port            varchar(10),
    sub_db_use_yn   varchar(1),
    sub_db_type     varchar(10),
    sub_dsn         varchar(500),
    sub_uid         varchar(100),
    sub_pwd         varchar(128),
    constraint pk_gerp_dsn_info primary key (contract_id)
);

create table gacct_type (
    acct_type_id    varchar(2)   not null,
    acct_type_nm    varchar(100),
    constraint pk_gacct_type primary key (acct_type_id)
);

create table gacct_tr_cma (
    acct_seq        integer      not null,
    tr_date         varchar(8)   not null,
    tr_nb           numeric      not null,
    tr_time         varchar(6),
    tr_ipji_gbn     varchar(1),
    tr_amt          numeric,
    tr_af_amt       numeric,
    br_cd           varchar(20),
    br_nm           varchar(100),
    constraint pk_gacct_tr_cma primary key (acct_seq, tr_date, tr_nb)
);

create table gacct_tr_fcd (
    acct_seq        integer      not null,
    tr_date         varchar(8)   not null,
    tr_date_seq     integer      not null,
    tr_time         varchar(6),
    tr_ipji_gbn     varchar(1),
    tr_amt          numeric,
    tr_af_amt       numeric,
    tr_af_date      varchar(8),
    br_cd           varchar(20),
    br_nm           varchar(100),
    jukyo           varchar(100),
    naeyong         varchar(200),
    constraint pk_gacct_tr_fcd primary key (acct_seq, tr_date, tr_date_seq)
);

create table gerp_upmu_gbn (
    list_nb         numeric      not null,
    reg_dt          varchar(20),
    constraint pk_gerp_upmu_gbn primary key (list_nb)
);

create table gerp_upmu_gbn_dtl (
    list_nb         numeric      not null
);

create table gmanual_input (
    contract_id     varchar(20)  not null,
    upmu_cd         varchar(100) not null,
    seq             numeric      not null,
    info1           varchar(500),
    info2           varchar(500),
    info3           varchar(500),
    info4           varchar(500),
    info5           varchar(500),
    info6           varchar(500),
    info7           varchar(500),
    info8           varchar(500),
    info9           varchar(500),
    input_nm        varchar(200),
    input_value     varchar(500),
    reg_dt          varchar(20),
    upd_dt          varchar(20),
    constraint pk_gmanual_input primary key (contract_id, upmu_cd, seq)
);

create table gcard_online_info (
    card_seq        integer      not null,
    online_info_id  varchar(50)  not null,
    inquiry_yn      varchar(1)   default 'Y',
    constraint pk_gcard_online_info primary key (card_seq, online_info_id)
);

create table gerp_service (
    service_id      varchar(20)  not null,
    service_nm      varchar(200),
    sort_order      integer,
    constraint pk_gerp_service primary key (service_id)
);

create table gerp_map_table (
    contract_id     varchar(20)  not null,
    service_id      varchar(20)  not null,
    table_nm        varchar(100) not null,
    table_nm_map    varchar(100),
    srfc_nm         varchar(100),
    rrfc_nm         varchar(100),
    op_type         varchar(10),
    constraint pk_gerp_map_table primary key (contract_id, service_id, table_nm)
);

create table gerp_table_dtl (
    table_nm        varchar(100) not null,
    col_nm          varchar(100) not null,
    col_pk_yn       varchar(1),
    col_len         integer,
    constraint pk_gerp_table_dtl primary key (table_nm, col_nm)
);

create table gerp_map_table_dtl (
    contract_id     varchar(20)  not null,
    service_id      varchar(20)  not null,
    table_nm        varchar(100) not null,
    col_nm          varchar(100) not null,
    col_nm_map      varchar(100),
    col_init_value  varchar(500),
    col_fixed_value varchar(500),
    col_cond_value  varchar(500),
    col_check_len   varchar(10),
    constraint pk_gerp_map_table_dtl primary key (contract_id, service_id, table_nm, col_nm)
);

create table gapi_srlog (
    contract_id     varchar(20),
    gubun           varchar(10),
    log_date        varchar(8)   not null,
    log_time_msec   varchar(20),
    ama10_id        varchar(50),
    api_code        varchar(200),
    api_url         varchar(500),
    log_stime       varchar(20),
    log_smessage    text,
    log_rtime       varchar(20),
    log_rmessage    text
);

create table gfb_srlog (
    tr_date         varchar(8)   not null
);

create table gfb_service_cdata (
    bank_id         varchar(10)  not null,
    banking_type_id varchar(10)  not null,
    data_no         numeric      not null,
    data_nm         varchar(200),
    data_type       varchar(10),
    data_len        numeric,
    data_desc       varchar(500),
    constraint pk_gfb_service_cdata primary key (bank_id, banking_type_id, data_no)
);

create table gfb_service_pdata (
    bank_id         varchar(10)  not null,
    banking_type_id varchar(10)  not null,
    service_cd      varchar(20)  not null,
    sr_type         varchar(10)  not null,
    data_no         numeric      not null,
    data_nm         varchar(200),
    data_type       varchar(10),
    data_len        numeric,
    data_desc       varchar(500),
    constraint pk_gfb_service_pdata primary key (bank_id, banking_type_id, service_cd, sr_type, data_no)
);

create table gsys_env_co (
    contract_id     varchar(20)  not null,
    config_info     text,
    constraint pk_gsys_env_co primary key (contract_id)
);

create table gcustsvc_auth_info (
    contract_id     varchar(20)  not null,
    service_cd      varchar(20)  not null,
    constraint pk_gcustsvc_auth_info primary key (contract_id, service_cd)
);

create table gacct_tr_bc (
    acct_seq             integer not null,
    tr_date              varchar(8) not null,
    tr_date_seq          integer not null,
    acct_nb_link         varchar(128),
    constraint pk_gacct_tr_bc primary key (acct_seq, tr_date, tr_date_seq)
);

create table gacct_tr_dd_tran (
    acct_seq             integer not null,
    tr_date              varchar(8) not null,
    tr_date_seq          integer not null,
    tran_ji_acct_nb      varchar(128) not null,
    tran_ip_acct_nb      varchar(128) not null,
    tran_remittee_nm     varchar(128) not null,
    constraint pk_gacct_tr_dd_tran primary key (acct_seq, tr_date, tr_date_seq)
);

create table gmanual_acct (
    acct_nb              varchar(128) not null
);

create table gbr_acct (
    acct_seq             integer not null,
    acct_nb              varchar(128) not null,
    acct_nb_new          varchar(128),
    acct_nb_old          varchar(128),
    acct_nb_ip           varchar(128),
    acct_nb_link         varchar(128),
    acct_nb_at           varchar(128),
    acct_pwd             varchar(128),
    constraint pk_greport_acct_manual primary key (acct_seq)
);

create table gcard_bcas_file_dtl (
    card_nb              varchar(128)
);

create table gcard_mod_billacct (
    exec_dtl_seq         integer not null,
    exec_seq             integer not null,
    bill_acct_nb         varchar(128),
    bill_acct_nb_mod     varchar(128) not null,
    constraint pk_gcard_mod_billacct primary key (exec_dtl_seq, exec_seq)
);

create table gtran_dtl (
    tran_dtl_seq         integer not null,
    tran_seq             integer not null,
    ji_acct_nb           varchar(128) not null,
    ip_acct_nb           varchar(128) not null,
    constraint pk_gtran_dtl primary key (tran_dtl_seq, tran_seq)
);

create table gtran_exec_dtl (
    tran_exec_dtl_seq    integer not null,
    tran_exec_seq        integer not null,
    tran_seq             integer not null,
    ji_acct_nb           varchar(128) not null,
    ip_acct_nb           varchar(128) not null,
    constraint pk_gtran_exec_dtl primary key (tran_exec_dtl_seq, tran_exec_seq, tran_seq)
);

create table gacct_tr_cms (
    acct_nb_mo           varchar(128) not null,
    tr_date              varchar(8) not null,
    tr_nb                varchar(50) not null,
    tr_cc_gbn            varchar(50) not null,
    constraint pk_gacct_cms_tr primary key (acct_nb_mo, tr_date, tr_nb, tr_cc_gbn)
);

create table gacct_v_tr (
    contract_id          varchar(50) not null,
    tr_date              varchar(8) not null,
    tr_ipji_gbn          varchar(50) not null,
    tr_nb                varchar(50) not null,
    mo_acct_nb           varchar(128),
    constraint pk_gacct_v_tr primary key (contract_id, tr_date, tr_ipji_gbn, tr_nb)
);

create table gsweep_dtl (
    sweep_dtl_seq        integer not null,
    sweep_seq            integer not null,
    ja_acct_nb           varchar(128) not null,
    mo_acct_nb           varchar(128) not null,
    constraint pk_gsweep_dtl primary key (sweep_dtl_seq, sweep_seq)
);

create table gsweep_exec_dtl (
    sweep_exec_dtl_seq   integer not null,
    sweep_exec_seq       integer not null,
    sweep_seq            integer not null,
    ja_acct_nb           varchar(128) not null,
    mo_acct_nb           varchar(128) not null,
    constraint pk_gsweep_exec_dtl primary key (sweep_exec_dtl_seq, sweep_exec_seq, sweep_seq)
);

create table gbr_sweep_dtl (
    sweep_dtl_seq        integer not null,
    sweep_seq            integer not null,
    ja_acct_nb           varchar(128) not null,
    mo_acct_nb           varchar(128) not null,
    constraint pk_gbr_sweep_dtl primary key (sweep_dtl_seq, sweep_seq)
);

create table gbr_sweep_exec_dtl (
    sweep_exec_dtl_seq   integer not null,
    sweep_exec_seq       integer not null,
    sweep_seq            integer not null,
    ja_acct_nb           varchar(128) not null,
    mo_acct_nb           varchar(128) not null,
    constraint pk_gbr_sweep_exec_dtl primary key (sweep_exec_dtl_seq, sweep_exec_seq, sweep_seq)
);

create table gremittee_alias (
    contract_id          varchar(50) not null,
    bank_id              varchar(50) not null,
    acct_nb              varchar(128) not null,
    remittee_alias       varchar(50) not null,
    constraint pk_gremittee_alias primary key (contract_id, bank_id, acct_nb, remittee_alias)
);

create table gcb_acct (
    contract_id          varchar(50) not null,
    bank_id              varchar(50) not null,
    acct_nb              varchar(128) not null,
    ji_acct_nb           varchar(128),
    constraint pk_gcb_acct primary key (contract_id, bank_id, acct_nb)
);

create table gcb_acct_tr (
    contract_id          varchar(50) not null,
    bank_id              varchar(50) not null,
    acct_nb              varchar(128) not null,
    tr_date              varchar(8) not null,
    tr_nb                varchar(50) not null,
    tr_seq               integer not null,
    constraint pk_gcb_acct_tr primary key (contract_id, bank_id, acct_nb, tr_date, tr_nb, tr_seq)
);

create table gb2b_sales_list_ta (
    bank_id              varchar(50) not null,
    bank_type_id         varchar(50) not null,
    contract_id          varchar(50) not null,
    pc_cust_nb           varchar(50) not null,
    sales_nb             varchar(50) not null,
    sc_cust_nb           varchar(50) not null,
    ip_acct_nb           varchar(128),
    constraint pk_gb2b_sales_list_ta primary key (bank_id, bank_type_id, contract_id, pc_cust_nb, sales_nb, sc_cust_nb)
);

create table geb_unote_issu (
    bill_nb              varchar(50) not null,
    co_reg_nb            varchar(50) not null,
    contract_id          varchar(50) not null,
    div_nb               varchar(50) not null,
    acct_nb              varchar(128),
    bearer_acct_nb       varchar(128),
    constraint pk_geb_unote_issu_new primary key (bill_nb, co_reg_nb, contract_id, div_nb)
);

create table geb_unote_recv (
    bank_id              varchar(50) not null,
    bill_nb              varchar(50) not null,
    bill_pat_seq         integer not null,
    co_reg_nb            varchar(50) not null,
    contract_id          varchar(50) not null,
    acct_nb              varchar(128),
    bearer_acct_nb       varchar(128),
    constraint pk_geb_unote_recv primary key (bank_id, bill_nb, bill_pat_seq, co_reg_nb, contract_id)
);

create table geb_unote_bill_endrs (
    bank_id              varchar(50) not null,
    bill_nb              varchar(50) not null,
    bill_pat_seq         integer not null,
    co_reg_nb            varchar(50) not null,
    contract_id          varchar(50) not null,
    tr_gbn               varchar(50) not null,
    acct_nb              varchar(128),
    constraint pk_geb_unote_bill_endrs primary key (bank_id, bill_nb, bill_pat_seq, co_reg_nb, contract_id, tr_gbn)
);

create table gfr (
    fr_seq               integer not null,
    online_info_id       varchar(50) not null,
    ip_acct_nb           varchar(128),
    constraint pk_gfr primary key (fr_seq, online_info_id)
);

create table gfr_appr (
    appr_date            varchar(8) not null,
    appr_date_seq        integer not null,
    fr_seq               integer not null,
    card_nb              varchar(128),
    constraint pk_gfr_appr primary key (appr_date, appr_date_seq, fr_seq)
);

create table gfr_pc (
    fr_seq               integer not null,
    pc_date              varchar(8) not null,
    pc_nb_seq            integer not null,
    card_nb              varchar(128),
    constraint pk_gfr_pc primary key (fr_seq, pc_date, pc_nb_seq)
);

create table gzero_appr (
    zero_inst_id         varchar(50) not null,
    co_reg_nb            varchar(50) not null,
    acct_nb              varchar(128) not null,
    appr_date            varchar(8) not null,
    kftc_appr_nb         varchar(50) not null,
    cancel_yn            varchar(50) not null,
    constraint pk_gzero_appr primary key (zero_inst_id, co_reg_nb, acct_nb, appr_date, kftc_appr_nb, cancel_yn)
);

create table gtax_info (
    contract_id          varchar(50) not null,
    gtax_memid           varchar(50) not null,
    gtax_reg_nb          varchar(50) not null,
    gtax_tel_nb          varchar(128),
    constraint pk_gtax_info primary key (contract_id, gtax_memid, gtax_reg_nb)
);

create table gtax_company (
    contract_id          varchar(50) not null,
    cp_seq               integer not null,
    gtax_reg_nb          varchar(50) not null,
    cp_tel_nb            varchar(128),
    cp_email             varchar(200),
    constraint pk_gtax_company_1 primary key (contract_id, cp_seq, gtax_reg_nb)
);

create table gtax_chrg (
    chrg_seq             integer not null,
    contract_id          varchar(50) not null,
    cp_seq               integer not null,
    gtax_reg_nb          varchar(50) not null,
    chrg_hp_nb           varchar(128),
    chrg_email           varchar(200),
    constraint pk_gtax_chrg_1 primary key (chrg_seq, contract_id, cp_seq, gtax_reg_nb)
);

create table gtax_exec (
    contract_id          varchar(50) not null,
    gtax_reg_nb          varchar(50) not null,
    issue_gbn            varchar(50) not null,
    reg_date             varchar(8) not null,
    reg_date_seq         integer not null,
    supplier_cell_nb     varchar(128),
    supplier_email       varchar(200),
    demander_cell_nb1    varchar(128),
    demander_cell_nb2    varchar(200),
    demander_email1      varchar(128) not null,
    demander_email2      varchar(200),
    constraint pk_gtax_exec primary key (contract_id, gtax_reg_nb, issue_gbn, reg_date, reg_date_seq)
);

create table gclient (
    client_seq           integer not null,
    contract_id          varchar(50) not null,
    tel_nb               varchar(128),
    cell_nb              varchar(200),
    email                varchar(128) not null,
    constraint pk_gclient primary key (client_seq, contract_id)
);

create table gcard_usage (
    usage_seq            integer not null,
    card_nb              varchar(128) not null,
    constraint pk_gcard_usage primary key (usage_seq)
);

create table gtaxinvoice (
    issue_gbn            varchar(50) not null,
    online_info_id       varchar(50) not null,
    reg_date             varchar(8) not null,
    reg_date_seq         integer not null,
    supplier_email1      varchar(200),
    demander_email1      varchar(200),
    demander_email2      varchar(200),
    constraint pk_gtaxinvoice primary key (issue_gbn, online_info_id, reg_date, reg_date_seq)
);

create table gtaxinvoice_supl_info (
    supl_bizno           varchar(50) not null,
    supl_owner_bizno     varchar(50) not null,
    supl_chrg_phno       varchar(128),
    supl_chrg_email      varchar(200),
    constraint pk_gtaxinvoice_supl_info primary key (supl_bizno, supl_owner_bizno)
);

create table gkwland_virt_account (
    no_account           varchar(50) not null,
    no_gather            varchar(128),
    constraint pk_gkwland_virt_account primary key (no_account)
);

create table gfb_acct (
    acct_seq             integer not null,
    acct_nb              varchar(128) not null,
    acct_pwd             varchar(128),
    constraint pk_gfb_acct primary key (acct_seq)
);

create table gfb_acct_tr (
    fb_bank_id           varchar(50) not null,
    fb_co_cd             varchar(50) not null,
    acct_nb              varchar(128) not null,
    tr_date              varchar(8) not null,
    tr_date_seq          integer not null,
    tr_acct_nb           varchar(128),
    constraint pk_gfb_acct_tr primary key (fb_bank_id, fb_co_cd, acct_nb, tr_date, tr_date_seq)
);

create table gfb_acct_tr_err (
    fb_bank_id           varchar(50) not null,
    fb_co_cd             varchar(50) not null,
    acct_nb              varchar(128) not null,
    tr_date              varchar(8) not null,
    tr_date_seq          integer not null,
    tr_acct_nb           varchar(128),
    constraint pk_gfb_acct_tr_err primary key (fb_bank_id, fb_co_cd, acct_nb, tr_date, tr_date_seq)
);

create table gfb_acct_tran_sum (
    fb_bank_id           varchar(50) not null,
    fb_co_cd             varchar(50) not null,
    acct_nb              varchar(128) not null,
    tr_date              varchar(8) not null,
    constraint pk_gfb_acct_tran_sum primary key (fb_bank_id, fb_co_cd, acct_nb, tr_date)
);

create table gfb_sweep_dtl (
    sweep_dtl_seq        integer not null,
    sweep_seq            integer not null,
    ja_acct_nb           varchar(128) not null,
    mo_acct_nb           varchar(128) not null,
    constraint pk_gfb_sweep_dtl primary key (sweep_dtl_seq, sweep_seq)
);

create table gfb_sweep_exec_dtl (
    sweep_exec_dtl_seq   integer not null,
    sweep_exec_seq       integer not null,
    sweep_seq            integer not null,
    ja_acct_nb           varchar(128) not null,
    mo_acct_nb           varchar(128) not null,
    constraint pk_gfb_sweep_exec_dtl primary key (sweep_exec_dtl_seq, sweep_exec_seq, sweep_seq)
);

create table gfb_tran_dtl (
    tran_dtl_seq         integer not null,
    tran_seq             integer not null,
    ji_acct_nb           varchar(128) not null,
    ip_acct_nb           varchar(128) not null,
    constraint pk_gfb_tran_dtl primary key (tran_dtl_seq, tran_seq)
);

create table gfb_tran_exec_dtl (
    tran_exec_dtl_seq    integer not null,
    tran_exec_seq        integer not null,
    tran_seq             integer not null,
    ji_acct_nb           varchar(128) not null,
    ip_acct_nb           varchar(128) not null,
    constraint pk_gfb_tran_exec_dtl primary key (tran_exec_dtl_seq, tran_exec_seq, tran_seq)
);

create table gsecu (
    acct_seq             integer not null,
    acct_nb              varchar(128) not null,
    acct_pwd             varchar(128),
    constraint pk_gsecurity primary key (acct_seq)
);

create table gsecu_sweep_dtl (
    sweep_dtl_seq        integer not null,
    sweep_seq            integer not null,
    ja_acct_nb           varchar(128) not null,
    mo_acct_nb           varchar(128) not null,
    constraint pk_gsecu_sweep_dtl primary key (sweep_dtl_seq, sweep_seq)
);

create table gsecu_sweep_exec_dtl (
    sweep_exec_dtl_seq   integer not null,
    sweep_exec_seq       integer not null,
    sweep_seq            integer not null,
    ja_acct_nb           varchar(128) not null,
    mo_acct_nb           varchar(128) not null,
    constraint pk_gsecu_sweep_exec_dtl primary key (sweep_exec_dtl_seq, sweep_exec_seq, sweep_seq)
);

create table gksnet_card_appr (
    card_ini             varchar(50) not null,
    card_no              varchar(128) not null,
    appr_no              varchar(50) not null,
    trans_date           varchar(8) not null,
    constraint pk_gksnet_card_appr primary key (card_ini, card_no, appr_no, trans_date)
);

create table gksnet_card_bill (
    card_ini             varchar(50) not null,
    card_no              varchar(128) not null,
    sett_date            varchar(8) not null,
    bil_type             varchar(50) not null,
    coll_no              varchar(50) not null,
    constraint pk_gksnet_card_bill primary key (card_ini, card_no, sett_date, bil_type, coll_no)
);

create table gksnet_card_buy (
    card_ini             varchar(50) not null,
    card_no              varchar(128) not null,
    purch_date           varchar(8) not null,
    coll_no              varchar(50) not null,
    constraint pk_gksnet_card_buy primary key (card_ini, card_no, purch_date, coll_no)
);

create table gksnet_card_limit (
    card_ini             varchar(50) not null,
    card_no              varchar(128) not null,
    type_dvcd            varchar(50) not null,
    constraint pk_gksnet_card_limit primary key (card_ini, card_no, type_dvcd)
);

create table gksnet_card_online_info (
    card_ini             varchar(50) not null,
    card_no              varchar(128) not null,
    online_info_id       varchar(50) not null,
    bank_user_id         varchar(50) not null,
    constraint pk_gksnet_card_online_info primary key (card_ini, card_no, online_info_id, bank_user_id)
);

create table gksnet_group_card (
    card_no              varchar(128) not null
);

create table gksnet_vr_trade (
    bank_code            varchar(50) not null,
    comp_code            varchar(50) not null,
    deal_date            varchar(8) not null,
    seq_no               integer not null,
    corp_acc_no          varchar(128),
    constraint pk_gksnet_vacc primary key (bank_code, comp_code, deal_date, seq_no)
);

create table gfb_p2p_ip (
    fb_seq               integer not null,
    partner_cd           varchar(50) not null,
    sr_date              varchar(8) not null,
    acct_nb              varchar(128),
    constraint pk_gfb_p2p_ip primary key (fb_seq, partner_cd, sr_date)
);

create table gfb_p2p_ip_cancel (
    fb_seq               integer not null,
    partner_cd           varchar(50) not null,
    sr_date              varchar(8) not null,
    acct_nb              varchar(128),
    constraint pk_gfb_p2p_ip_cancel primary key (fb_seq, partner_cd, sr_date)
);

create table gfb_p2p_dc_ip (
    fb_seq               integer not null,
    partner_cd           varchar(50) not null,
    sr_date              varchar(8) not null,
    dca_ip_acct_nb       varchar(128) not null,
    constraint pk_gfb_p2p_dc_ip primary key (fb_seq, partner_cd, sr_date)
);
