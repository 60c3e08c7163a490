#!/usr/bin/env python3
"""
velviza web service replacement.

A small working replacement for the maker's SOAP web service (velviza.asmx), for running and
testing velviza on this machine. The real service can't be had. This program answers the
operations the program calls through clsWS (src/velviza.cs) with the generated clients in
src/ws_velviza and src/ws_a3: SOAP 1.1, document/literal, the body namespace each client and
operation expects, DataSets as inline schema + diffgram.

It keeps what the program sends in one SQLite database per tenant CNPJ/CPF (digits only) and
gives it back where the program reads it. Mobile_SQL / Mobile_Select / Mobile_Select_DS run the
program's own T-SQL statements on that database; only the T-SQL forms those statements use are
rewritten (see TSQL below). It is no general T-SQL engine.

Its licence answers always refuse, and no setting changes that: Valida_velviza_ex and
Valida_velviza_CertificadoA3 answer false with a message, every statement on the licence
database (bririzo.dbo.*) gets no row and an error text, frmLerXML's recipient-base lookup
(sn_base of the active licence) among them, SolicitarAutorizacao refuses.

Start:   python3 stubs/ws_server/server.py [--data DIR] [--port N] [--config FILE]
The port (and nothing else) comes from the client endpoint address in src/App.config unless
--port is given. It binds 127.0.0.1 only. Data dir (default stubs/ws_server/data/, git-ignored):
  tenants/<cnpj digits>.db   one SQLite database per tenant
  outbox/*.eml               mail sent through velviza_EnviarEmail
Python 3 standard library only.
"""

import argparse
import base64
import contextlib
import datetime as dt
import hashlib
import http.server
import json
import os
import re
import sqlite3
import sys
import threading
import xml.etree.ElementTree as ET
from xml.sax.saxutils import escape as _xml_escape

NS_B = "http://jaldeza.com.br/velviza"
NS_E = "http://jaldeza.example/velviza"
NS_SOAP = "http://schemas.xmlsoap.org/soap/envelope/"

# Reply namespace per client (SOAPAction prefix) and operation, as the generated message classes
# read them. ws_velviza (action B) reads B, except Baixar_DocAnexos whose response class is in E.
# ws_a3 (action E) reads E for these, B for the rest.
RESP_E_WS1 = {"Baixar_DocAnexos"}
RESP_E_WS2 = {"velviza_TestaConexao", "Valida_velviza_ex", "Valida_velviza_CertificadoA3",
              "RecPag_RevisaLancRateios", "Extrato_Bancario_OFX", "PlanoContas", "DocAnexos",
              "Conciliacao_Contabil_Registros", "Conciliacao_Contabil_RegistrosEx",
              "Conciliacao_Contabil_RegistrosExDePara", "registro_log"}

LICENCA_RECUSADA = ("Licença recusada: este servidor de substituição (stubs/ws_server) não concede "
                    "licenças nem validações.")

HERE = os.path.dirname(os.path.abspath(__file__))
REPO = os.path.dirname(os.path.dirname(HERE))


# --------------------------------------------------------------------------------------------
# Dates and numbers


def ler_data(valor):
    """dd/MM/yyyy[ HH:mm[:ss]] or ISO yyyy-MM-dd[ HH:mm[:ss]] (T and a zone allowed) -> datetime."""
    if valor is None:
        return None
    if isinstance(valor, (dt.datetime, dt.date)):
        return valor if isinstance(valor, dt.datetime) else dt.datetime(valor.year, valor.month, valor.day)
    s = str(valor).strip()
    m = re.match(r"^(\d{1,2})/(\d{1,2})/(\d{4})(?:[ T]+(\d{1,2}):(\d{2})(?::(\d{2}))?)?", s)
    if m:
        d, mo, a, h, mi, se = m.groups()
        return dt.datetime(int(a), int(mo), int(d), int(h or 0), int(mi or 0), int(se or 0))
    m = re.match(r"^(\d{4})-(\d{2})-(\d{2})(?:[ T](\d{2}):(\d{2})(?::(\d{2}))?)?", s)
    if m:
        a, mo, d, h, mi, se = m.groups()
        return dt.datetime(int(a), int(mo), int(d), int(h or 0), int(mi or 0), int(se or 0))
    m = re.match(r"^(\d{4})(\d{2})(\d{2})$", s)
    if m:
        return dt.datetime(int(m.group(1)), int(m.group(2)), int(m.group(3)))
    return None


def iso(d):
    return d.strftime("%Y-%m-%d %H:%M:%S") if d else None


def agora():
    return iso(dt.datetime.now())


def ler_valor(valor):
    """'1.500,00' / '150,00' / '150.00' -> float; raises ValueError."""
    s = (valor or "").strip().replace("R$", "").replace(" ", "")
    if s in ("", "-"):
        return 0.0
    if "," in s:
        s = s.replace(".", "").replace(",", ".")
    return float(s)


def so_digitos(texto):
    return re.sub(r"\D", "", texto or "")


# --------------------------------------------------------------------------------------------
# T-SQL -> SQLite. Rewrites only what the program's statements use: top N, three-part names
# (RENTELIO.dbo.x, [<cnpj>].dbo.x; bririzo.dbo.x is the licence database and is refused),
# convert(type, x[, 103]), format(d, 'dd/MM/yyyy'), getdate(), MONTH/YEAR/DAY, isnull, len,
# '+' string concatenation, declare/set @var, if [not] exists (...) <statement>, N'..' literals,
# with (nolock). Several statements in one batch without ';' are split on their keywords.


class Recusa(Exception):
    """A statement touches the licence database."""


class ErroSQL(Exception):
    pass


TOKEN_RE = re.compile(r"""
   (?P<ws>\s+)
  |(?P<comment>--[^\n]*|/\*.*?\*/)
  |(?P<str>[Nn]?'(?:[^']|'')*')
  |(?P<ident>\[(?:[^\]]|\]\])*\]|"(?:[^"]|"")*")
  |(?P<num>\d+(?:\.\d+)?(?:[eE][-+]?\d+)?)
  |(?P<word>[@#]{0,2}[^\W\d]\w*)
  |(?P<op><>|!=|>=|<=|\|\||[-+*/%=<>(),.;~&|^])
  |(?P<other>.)
""", re.S | re.X)

INICIO = {"select", "insert", "update", "delete", "if", "declare", "set"}
FUNCOES = {"getdate": "tsql_getdate", "format": "tsql_format", "month": "tsql_month",
           "year": "tsql_year", "day": "tsql_day", "isnull": "ifnull", "len": "length",
           "substring": "substr", "convert": "tsql_convert"}


def tokens_de(sql):
    out = []
    for m in TOKEN_RE.finditer(sql):
        k = m.lastgroup
        t = m.group()
        if k in ("ws", "comment"):
            continue
        if k == "str" and t[0] in "Nn":
            t = t[1:]
        if k == "other" and t == "'":
            raise ErroSQL("Unclosed quotation mark after the character string.")
        out.append((k, t))
    return out


def _low(tok):
    return tok[1].lower() if tok[0] == "word" else tok[1]


def _nome(tok):
    t = tok[1]
    if tok[0] == "ident":
        return t[1:-1].replace("]]", "]").replace('""', '"')
    return t


class Comando:
    def __init__(self, toks):
        self.toks = toks
        self.se = bool(toks) and _low(toks[0]) == "if"


def separar(tokens):
    """Splits a batch into statements and replaces @variables by the values set before them."""
    cmds, cur, variaveis = [], [], {}
    depth = 0
    i, n = 0, len(tokens)

    def fecha():
        if cur:
            cmds.append(Comando(list(cur)))
            cur.clear()

    def ate_inicio(j, parar_virgula=False):
        d = 0
        while j < n:
            t = _low(tokens[j])
            if t == "(":
                d += 1
            elif t == ")":
                d -= 1
            elif d == 0 and (t in INICIO or t == ";" or (parar_virgula and t == ",")):
                break
            j += 1
        return j

    def valor(toks):
        toks = [variaveis.get(_low(t), [t]) if t[0] == "word" and t[1].startswith("@") else [t] for t in toks]
        plano = [x for grupo in toks for x in grupo]
        return plano if len(plano) == 1 else [("op", "(")] + plano + [("op", ")")]

    while i < n:
        tok = tokens[i]
        low = _low(tok)
        if depth == 0 and low == "declare":
            fecha()
            i += 1
            while i < n and tokens[i][1].startswith("@"):
                nome = tokens[i][1].lower()
                variaveis[nome] = [("word", "NULL")]
                j = ate_inicio(i + 1, True)
                k = i + 1
                while k < j and tokens[k][1] != "=":
                    k += 1
                if k < j:
                    variaveis[nome] = valor(tokens[k + 1:j])
                i = j
                if i < n and tokens[i][1] == ",":
                    i += 1
            continue
        if depth == 0 and low == "set" and i + 1 < n and tokens[i + 1][1].startswith("@"):
            fecha()
            nome = tokens[i + 1][1].lower()
            if i + 2 >= n or tokens[i + 2][1] != "=":
                raise ErroSQL("Incorrect syntax near 'set'.")
            j = ate_inicio(i + 3)
            variaveis[nome] = valor(tokens[i + 3:j])
            i = j
            continue
        if depth == 0 and low == ";":
            fecha()
            i += 1
            continue
        if depth == 0 and low in ("insert", "update", "delete", "if"):
            fecha()
        elif depth == 0 and low == "select" and cur:
            primeiro = _low(cur[0])
            anterior = _low(cur[-1])
            if primeiro != "insert" and anterior not in ("union", "all", "except", "intersect"):
                fecha()
        if low == "(":
            depth += 1
        elif low == ")":
            depth -= 1
        if tok[0] == "word" and tok[1].startswith("@"):
            if low not in variaveis:
                raise ErroSQL("Must declare the scalar variable \"%s\"." % tok[1])
            cur.extend(variaveis[low])
        else:
            cur.append(tok)
        i += 1
    fecha()
    return cmds


class Traducao:
    def __init__(self, anexar):
        self.anexar = anexar      # callable(db name) -> alias of the attached tenant database

    def nomes(self, toks):
        out, i, n = [], 0, len(toks)
        while i < n:
            t = toks[i]
            if t[0] in ("word", "ident") and i + 2 < n and toks[i + 1][1] == ".":
                # db.dbo.table / db..table / dbo.table
                if i + 4 < n and _low(toks[i + 2]) == "dbo" and toks[i + 3][1] == "." and toks[i + 4][0] in ("word", "ident"):
                    db, tabela, salto = _nome(t), toks[i + 4], 5
                elif toks[i + 2][1] == "." and i + 3 < n and toks[i + 3][0] in ("word", "ident"):
                    db, tabela, salto = _nome(t), toks[i + 3], 4
                elif _low(t) == "dbo" and (i == 0 or toks[i - 1][1] != ".") and toks[i + 2][0] in ("word", "ident"):
                    db, tabela, salto = "RENTELIO", toks[i + 2], 3
                else:
                    out.append(t)
                    i += 1
                    continue
                if db.lower() == "bririzo":
                    raise Recusa(LICENCA_RECUSADA)
                if db.lower() != "rentelio":
                    out += [("word", self.anexar(db)), ("op", ".")]
                out.append(tabela)
                i += salto
                continue
            out.append(t)
            i += 1
        return out

    @staticmethod
    def funcoes(toks):
        out, i, n = [], 0, len(toks)
        while i < n:
            t = toks[i]
            low = _low(t)
            seguinte = toks[i + 1][1] if i + 1 < n else ""
            if t[0] == "word" and low == "with" and seguinte == "(" and i + 3 < n and _low(toks[i + 2]) == "nolock":
                i += 4
                continue
            if t[0] == "word" and low in FUNCOES and seguinte == "(":
                out += [("word", FUNCOES[low]), ("op", "(")]
                i += 2
                if low == "convert":
                    # convert(datetime, x, 103): the type becomes a literal argument
                    j, d = i, 0
                    while j < n and not (d == 0 and toks[j][1] in (",", ")")):
                        d += toks[j][1] == "("
                        d -= toks[j][1] == ")"
                        j += 1
                    out.append(("str", "'" + " ".join(x[1] for x in toks[i:j]).replace("'", "''") + "'"))
                    i = j
                continue
            out.append(t)
            i += 1
        return out

    @staticmethod
    def top(toks):
        toks = list(toks)
        for i in range(len(toks) - 1, -1, -1):
            if _low(toks[i]) != "select":
                continue
            j = i + 1
            if j < len(toks) and _low(toks[j]) == "distinct":
                j += 1
            if j >= len(toks) or _low(toks[j]) != "top":
                continue
            if j + 1 < len(toks) and toks[j + 1][1] == "(":
                qtd, fim = toks[j + 2], j + 4
            else:
                qtd, fim = toks[j + 1], j + 2
            del toks[j:fim]
            k, d = j, 0
            while k < len(toks):
                if toks[k][1] == "(":
                    d += 1
                elif toks[k][1] == ")":
                    if d == 0:
                        break
                    d -= 1
                k += 1
            toks[k:k] = [("word", "limit"), qtd]
        return toks

    @staticmethod
    def concatenacao(toks):
        toks = list(toks)
        simples = ("str", "word", "num", "ident")
        for i, t in enumerate(toks):
            if t[1] == "+" and 0 < i < len(toks) - 1 and (toks[i - 1][0] == "str" or toks[i + 1][0] == "str"):
                toks[i] = ("op", "||")
        mudou = True
        while mudou:
            mudou = False
            for i, t in enumerate(toks):
                if t[1] != "+":
                    continue
                dir_ = i + 2 < len(toks) and toks[i + 1][0] in simples and toks[i + 2][1] == "||"
                esq = i >= 2 and toks[i - 1][0] in simples and toks[i - 2][1] == "||"
                if dir_ or esq:
                    toks[i] = ("op", "||")
                    mudou = True
        return toks

    def sql(self, toks):
        toks = self.concatenacao(self.top(self.funcoes(self.nomes(toks))))
        return " ".join(t[1] for t in toks)


def _fmt_data(valor, formato):
    d = ler_data(valor)
    if d is None:
        return None if valor is None else str(valor)
    partes = {"yyyy": "%04d" % d.year, "yy": "%02d" % (d.year % 100), "MM": "%02d" % d.month,
              "dd": "%02d" % d.day, "HH": "%02d" % d.hour, "mm": "%02d" % d.minute,
              "ss": "%02d" % d.second, "M": str(d.month), "d": str(d.day)}
    return re.sub(r"yyyy|yy|MM|dd|HH|mm|ss|M|d", lambda m: partes[m.group()], formato)


def _convert(tipo, valor, estilo=None):
    tipo = (tipo or "").lower().replace(" ", "")
    if valor is None:
        return None
    if tipo.startswith(("datetime", "smalldatetime", "date")):
        d = ler_data(valor)
        if d is None:
            raise ValueError("Conversion failed when converting date and/or time from character string.")
        return d.strftime("%Y-%m-%d") if tipo == "date" else iso(d)
    if tipo.startswith(("varchar", "nvarchar", "char", "nchar", "text")):
        if estilo in (103, "103") and ler_data(valor):
            return ler_data(valor).strftime("%d/%m/%Y")
        return str(valor)
    if tipo.startswith(("int", "bigint", "smallint", "bit")):
        return int(float(valor))
    if tipo.startswith(("decimal", "numeric", "money", "float", "real")):
        return float(valor)
    return valor


def _parte(campo):
    def f(valor):
        d = ler_data(valor)
        return getattr(d, campo) if d else None
    return f


def preparar_conexao(con):
    con.create_function("tsql_getdate", 0, agora)
    con.create_function("tsql_format", 2, _fmt_data)
    con.create_function("tsql_convert", 2, _convert)
    con.create_function("tsql_convert", 3, _convert)
    con.create_function("tsql_month", 1, _parte("month"))
    con.create_function("tsql_year", 1, _parte("year"))
    con.create_function("tsql_day", 1, _parte("day"))


# --------------------------------------------------------------------------------------------
# Store: one SQLite database per tenant, with the tables the program's statements name.

T = "TEXT COLLATE NOCASE"
OPS = ", ".join("op%02d %s" % (i, T) for i in range(1, 51))
ESQUEMA = f"""
create table if not exists empresa (empid integer primary key, empRazao {T}, empFantasia {T}, empCNPJ {T},
 empInscr {T}, Emptelefone {T}, empfax {T}, empemail {T}, empbairro {T}, empcep {T}, empcidadecodigo {T},
 empcidade {T}, empuf {T}, empufcodigo {T}, empcomplemento {T}, empendereco {T}, empnumero {T}, empInvoice {T},
 emplogo {T}, empexp {T}, emp_recadorodape {T}, empCRT {T}, empAtividade {T}, empInfAdiconal {T},
 empEmailContador {T}, emp_contador_endereco {T}, emp_contador_telefone {T}, emp_contador_contato {T},
 emp_contador_contato_email {T}, emp_contador_contato_telefone {T}, emp_crc {T}, empIM {T}, empCNAE {T},
 emp_contador_nome {T}, emp_contador_CNPJ_CPF {T});
create table if not exists produto (prod_id integer primary key, prod_codbarras {T}, prod_descr_abrev {T},
 prod_descricao {T}, prod_unid {T}, prod_vlr_unit_venda real, prod_cod_for {T}, prod_inativo integer default 0);
create table if not exists tipo_movimento (tpm_id integer primary key, tpm_descricao {T}, tpm_balcao integer default 0,
 tpm_balcao_sefaz {T}, tpm_balcao_mov_sefaz {T});
create table if not exists usuario (usuid integer primary key, usulogin {T}, usunome {T});
create table if not exists caixa (cx_id integer primary key, cx_descricao {T}, sigla {T}, ativo integer default 1);
create table if not exists Caixa_Itens (cxi_id integer primary key, cxi_cx_id integer, cxi_tipo integer, cxi_data {T},
 cxi_valor real, cxi_valor_recebido real, cxi_usu_id integer, cxi_tpm_id integer, cxi_obs {T}, cxi_doc {T});
create table if not exists conciliacao_caixa (id integer primary key, chave {T}, caixa integer, AgenciaConta {T},
 tipo {T}, data {T}, valor real, historico {T}, usuario integer, registro {T}, conciliado integer, documento {T});
create table if not exists Caixa_HistoricoExtrato (id integer primary key, id_caixa integer, historico {T},
 regra_contabil integer, coringa integer, regra_contabil_negativa integer);
create table if not exists lcdpr_conta (id integer primary key, sigla {T}, descricao {T});
create table if not exists lcdpr_lancamento (id integer primary key, chave {T}, conta integer, sigla {T}, tipo {T},
 data {T}, valor real, historico {T}, documento {T}, registro {T});
create table if not exists banco (ban_id integer primary key, ban_numero {T}, ban_nome {T}, ban_Agencia {T},
 ban_ContaNum {T}, ativo integer default 1);
create table if not exists conciliacao (id integer primary key, chave {T}, banco {T}, AgenciaConta {T}, tipo {T},
 data {T}, valor real, historico {T}, usuario integer, registro {T}, conciliado integer, documento {T});
create table if not exists Banco_HistoricoExtrato (id integer primary key, id_banco integer, historico {T},
 regra_contabil integer, coringa integer, regra_contabil_negativa integer);
create table if not exists nota_fiscal (nf_id integer primary key, nf_tipo integer, nf_mod_id {T}, nf_serie {T},
 nf_num {T}, chave {T}, nf_nfe_autorizada_xml {T}, nf_data {T}, nf_NFE_Status integer, nf_cancelada {T} default 'N',
 nf_xml_cancelamento {T}, nf_emit_cnpj {T}, nf_emit_nome {T}, nf_dest_cnpj {T}, nf_valor real, nf_origem {T},
 nf_arquivo {T}, nf_txt {T}, nf_hash {T}, nf_registro {T});
create table if not exists nota_fiscal_itens (nfi_id integer primary key, nfi_nf_id integer, nfi_item integer,
 nfi_codigo {T}, nfi_descricao {T}, nfi_qtd real, nfi_vlr_unit real, nfi_vlr_total real);
create table if not exists nota_fiscal_busca_nfe (id integer primary key, ultNSU {T}, msgDados {T}, msgRetWS {T},
 cStat integer, msgResultado {T}, dhResp {T}, resposta {T}, usuario {T}, data_registro {T}, manifesto integer,
 download integer, chNFe {T}, xml {T}, cnpj_cpf_Origem {T}, IE {T}, xNome {T}, dEmi {T}, vNF {T});
create table if not exists nota_fiscal_busca_mdfe as select * from nota_fiscal_busca_nfe where 0;
create table if not exists nota_fiscal_busca_cte as select * from nota_fiscal_busca_nfe where 0;
create table if not exists nfce_importacao (id integer primary key, registro {T}, hash {T}, itens {T}, financeiro {T});
create table if not exists certificadoA3 (id integer primary key, tipo {T}, data {T}, servico {T}, id_ret {T},
 status {T}, retorno {T}, {OPS});
create table if not exists SAT (id integer primary key, tipo {T}, data {T}, servico {T}, id_ret {T}, status {T},
 retorno {T}, {OPS});
create table if not exists conciliacao_contabil (id integer primary key, Devedora {T}, Credora {T}, Simbolo {T},
 Documento {T}, Ordem {T}, Historico_Padrao {T}, Linha {T}, Historico {T}, Valor {T}, Dia integer, Mes integer,
 Ano integer, Historico_Flexivel {T}, Origem {T}, Tipo {T}, CNPJ_CPF {T}, Nomenclatura {T},
 Centro_Custo_Devedor {T}, Centro_Custo_Credor {T}, Agrupamento_Devedor {T}, Agrupamento_Credor {T},
 id_lanc integer, data_conciliacao {T}, usuario {T}, ip {T}, lanc_baixa {T}, tabela {T}, exportado integer,
 nome_arquivo {T}, rateio integer);
create table if not exists layout_configurado_campos (id integer primary key, ordem integer, coluna integer,
 tamanho integer, tipo {T}, alinhamento {T});
create table if not exists parametrizacao (pm_id integer primary key, Importacao_Lanc_Cont {T},
 Importacao_Lanc_Cont_SQL {T}, Exportacao_Contabil_DePara {T}, layout_configurado {T}, pm_nomeCertificado {T});
insert into parametrizacao (pm_id) select 1 where not exists (select 1 from parametrizacao);
create table if not exists recpag (rp_id integer primary key, rp_tipo {T}, rp_cnpj_cpf {T}, rp_nome {T},
 rp_numero {T}, rp_data_emissao {T}, rp_conta_contabil {T}, rp_obs {T}, rp_registro {T});
create table if not exists recpag_itens (rpi_id integer primary key, rpi_rp_id integer, rpi_parcela {T},
 rpi_vencimento {T}, rpi_pagamento {T}, rpi_valor real, rpi_desconto real, rpi_juro real, rpi_multa real,
 rpi_caixa_banco {T}, rpi_obs {T});
create table if not exists recpag_rateio (id integer primary key, rpi_id integer, centro_custo {T},
 conta_contabil {T}, valor real, descricao {T});
create table if not exists plano_contas (id integer primary key, codigo_contabil {T} unique, descricao {T},
 exportar_para {T}, nivel {T});
create table if not exists extrato_ofx (id integer primary key, registro {T}, banco {T}, agencia {T}, conta {T},
 hash {T}, conteudo {T});
create table if not exists extrato_ofx_lancamentos (id integer primary key, ofx_id integer, fitid {T}, tipo {T},
 data {T}, valor real, documento {T}, historico {T});
create table if not exists docanexos (enta_id integer primary key, enta_file {T}, enta_descritivo {T}, enta_data {T},
 enta_tipo {T}, enta_cnpj_escritorio {T}, enta_protocolo {T}, enta_hash {T}, enta_conteudo blob);
create table if not exists registro_log (id integer primary key, data {T}, usuario {T}, ip_internet {T},
 ip_local {T}, nome_computador {T}, nome_usuario {T}, nome_navegador {T}, versao_navegador {T}, sistema {T},
 info {T});
"""


@contextlib.contextmanager
def transacao(con):
    con.execute("begin")
    try:
        yield con
    except BaseException:
        con.execute("rollback")
        raise
    con.execute("commit")


class Store:
    def __init__(self, pasta):
        self.pasta = os.path.abspath(pasta)
        self.pasta_tenants = os.path.join(self.pasta, "tenants")
        self.outbox = os.path.join(self.pasta, "outbox")
        os.makedirs(self.pasta_tenants, exist_ok=True)
        os.makedirs(self.outbox, exist_ok=True)
        self.conexoes = {}

    def caminho(self, digitos):
        return os.path.join(self.pasta_tenants, digitos + ".db")

    def tenants(self):
        return sorted(f[:-3] for f in os.listdir(self.pasta_tenants) if f.endswith(".db"))

    def con(self, cnpj):
        digitos = so_digitos(cnpj)
        if not digitos:
            raise ErroSQL("CNPJ/CPF não informado.")
        c = self.conexoes.get(digitos)
        if c is None:
            c = sqlite3.connect(self.caminho(digitos), isolation_level=None, check_same_thread=False)
            preparar_conexao(c)
            c.executescript(ESQUEMA)
            self.conexoes[digitos] = c
        return c

    def tenant_por_codigo(self, codigo):
        """[<code>].dbo.x: the tenant whose digits are the code, or start with it (CNPJ root)."""
        cod = so_digitos(codigo)
        if cod and cod == codigo.strip():
            for t in self.tenants():
                if t == cod:
                    return t
            for t in self.tenants():
                if t.startswith(cod):
                    return t
        return None

    def executar(self, cnpj, sql):
        """Runs a T-SQL batch; returns the result sets [(columns, rows)]."""
        con = self.con(cnpj)
        anexos = {}

        def anexar(db):
            t = self.tenant_por_codigo(db)
            if t is None:
                raise ErroSQL("Database '%s' does not exist. Make sure that the name is entered correctly." % db)
            alias = "t_" + t
            anexos[alias] = t
            return alias

        trad = Traducao(anexar)
        passos = [(c.se, trad.sql(c.toks[1:] if c.se else c.toks)) for c in separar(tokens_de(sql))]
        for alias, t in anexos.items():
            self.con(t)
            con.execute("attach database ? as " + alias, (self.caminho(t),))
        resultados = []
        try:
            con.execute("begin")
            try:
                pular = False
                for se, texto in passos:
                    if pular:
                        pular = False
                        continue
                    if se:
                        pular = not con.execute("select case when " + texto + " then 1 else 0 end").fetchone()[0]
                        continue
                    cur = con.execute(texto)
                    if cur.description:
                        resultados.append(([d[0] for d in cur.description], cur.fetchall()))
                con.execute("commit")
            except Exception:
                con.execute("rollback")
                raise
        finally:
            for alias in anexos:
                con.execute("detach database " + alias)
        return resultados

    def consulta(self, cnpj, sql, params=()):
        cur = self.con(cnpj).execute(sql, params)
        return [d[0] for d in cur.description], cur.fetchall()


# --------------------------------------------------------------------------------------------
# XML helpers


_INVALIDOS = re.compile("[\x00-\x08\x0b\x0c\x0e-\x1f\ufffe\uffff]")


def esc(texto):
    return _xml_escape(_INVALIDOS.sub("", texto)).replace("\r", "&#xD;")


def local(tag):
    return tag.rsplit("}", 1)[-1]


def achar(el, *caminho):
    """First descendant following the local-name path (any depth for the first step)."""
    if el is None:
        return None
    atuais = [e for e in el.iter() if local(e.tag) == caminho[0]]
    for atual in atuais:
        ok = atual
        for passo in caminho[1:]:
            ok = next((f for f in ok if local(f.tag) == passo), None)
            if ok is None:
                break
        if ok is not None:
            return ok
    return None


def texto(el, *caminho):
    e = achar(el, *caminho) if caminho else el
    return (e.text or "").strip() if e is not None else ""


def nome_xml(nome):
    """XmlConvert.EncodeLocalName for DataSet column names."""
    nome = nome or "Column1"
    out = []
    for i, ch in enumerate(nome):
        ok = ch == "_" or ch.isalpha() or (i > 0 and (ch.isdigit() or ch in "-."))
        if ch == "_" and re.match(r"_x[0-9A-Fa-f]{4}_", nome[i:]):
            ok = False
        out.append(ch if ok else "_x%04X_" % ord(ch))
    return "".join(out)


def celula(v):
    if v is None:
        return None
    if isinstance(v, float):
        texto = "%.15g" % v
        return texto if "e" not in texto else "%.6f" % v
    if isinstance(v, bytes):
        return base64.b64encode(v).decode()
    return str(v)


class Tabela:
    def __init__(self, colunas, linhas, nome=None):
        vistos, cols = {}, []
        for c in colunas:
            base = c or "Column1"
            n = base
            k = 0
            while n.lower() in vistos:
                k += 1
                n = "%s%d" % (base, k)
            vistos[n.lower()] = True
            cols.append(n)
        self.colunas, self.linhas, self.nome = cols, linhas, nome


def tipo_xs(valores):
    """Schema type of a column from its values, as SQL Server's column types would give it."""
    tipos = {type(v) for v in valores if v is not None}
    if tipos == {int}:
        return "xs:int" if all(-2 ** 31 <= v < 2 ** 31 for v in valores if v is not None) else "xs:long"
    if tipos and tipos <= {int, float}:
        return "xs:decimal"
    if tipos == {bytes}:
        return "xs:base64Binary"
    return "xs:string"


def dataset_xml(tabelas):
    """Inline schema + diffgram, the ASMX form of a DataSet; numbers typed, the rest xs:string."""
    nomes = [t.nome or ("Table" if i == 0 else "Table%d" % i) for i, t in enumerate(tabelas)]
    s = ['<xs:schema id="NewDataSet" xmlns="" xmlns:xs="http://www.w3.org/2001/XMLSchema" '
         'xmlns:msdata="urn:schemas-microsoft-com:xml-msdata">'
         '<xs:element name="NewDataSet" msdata:IsDataSet="true" msdata:UseCurrentLocale="true">'
         '<xs:complexType><xs:choice minOccurs="0" maxOccurs="unbounded">']
    for nome, t in zip(nomes, tabelas):
        s.append('<xs:element name="%s"><xs:complexType><xs:sequence>' % nome_xml(nome))
        for i, c in enumerate(t.colunas):
            s.append('<xs:element name="%s" type="%s" minOccurs="0"/>'
                     % (esc(nome_xml(c)), tipo_xs([linha[i] for linha in t.linhas])))
        s.append("</xs:sequence></xs:complexType></xs:element>")
    s.append("</xs:choice></xs:complexType></xs:element></xs:schema>")
    s.append('<diffgr:diffgram xmlns:msdata="urn:schemas-microsoft-com:xml-msdata" '
             'xmlns:diffgr="urn:schemas-microsoft-com:xml-diffgram-v1"><NewDataSet xmlns="">')
    for nome, t in zip(nomes, tabelas):
        tag = nome_xml(nome)
        for i, linha in enumerate(t.linhas):
            s.append('<%s diffgr:id="%s%d" msdata:rowOrder="%d">' % (tag, tag, i + 1, i))
            for c, v in zip(t.colunas, linha):
                v = celula(v)
                if v is not None:
                    s.append("<%s>%s</%s>" % (nome_xml(c), esc(v), nome_xml(c)))
            s.append("</%s>" % tag)
    s.append("</NewDataSet></diffgr:diffgram>")
    return "".join(s)


def ler_datatable(el):
    """Rows of a DataTable/DataSet parameter (schema + diffgram) as a list of dicts."""
    if el is None:
        return []
    dg = next((e for e in el if local(e.tag) == "diffgram"), None)
    if dg is None or len(dg) == 0:
        return []
    return [{local(c.tag): (c.text or "") for c in linha} for linha in dg[0]]


def _sem_anexo(db):
    raise ErroSQL("Database '%s' does not exist." % db)


class DS:
    def __init__(self, *tabelas):
        self.tabelas = tabelas


# --------------------------------------------------------------------------------------------
# Operations. Each gets the request parameters (local name -> text, None when omitted) and returns
# the reply elements in order: [(name, value)], value bool / str / bytes / DS / None (omitted).


class Servico:
    def __init__(self, store, porta):
        self.store = store
        self.porta = porta
        self.trava = threading.RLock()

    # ---- connection and licence

    def velviza_TestaConexao(self, p):
        return [("velviza_TestaConexaoResult", os.access(self.store.pasta, os.W_OK))]

    def Valida_velviza_ex(self, p):
        return [("Valida_velviza_exResult", False), ("strErro", LICENCA_RECUSADA)]

    def Valida_velviza_CertificadoA3(self, p):
        return [("Valida_velviza_CertificadoA3Result", False), ("strErro", LICENCA_RECUSADA)]

    def SolicitarAutorizacao(self, p):
        return [("strRetorno", "Autorização de equipamento recusada: este servidor de substituição não "
                               "autoriza equipamentos.")]

    def velviza_Busca_DadosCliente(self, p):
        digitos = so_digitos(p["CNPJ_CPF"])
        saida = lambda ok, nome="", email="", url="", esc_="", esc_email="", ds=None, ret="": [
            ("velviza_Busca_DadosClienteResult", ok), ("Nome_Cliente", nome), ("e_mail_Cliente", email),
            ("URL", url), ("Escritorio", esc_), ("Escritorio_Email", esc_email), ("dt_EmpIntegradas", ds),
            ("strRetorno", ret)]
        if not digitos:
            return saida(False, ret="CNPJ/CPF não informado.")
        cols, linhas = self.store.consulta(digitos, "select empRazao, empemail, emp_contador_nome, "
                                                    "empEmailContador from empresa order by empid limit 1")
        if not linhas:
            return saida(False, ret="CNPJ/CPF %s sem cadastro neste servidor (tabela empresa vazia)." % digitos)
        nome, email, escritorio, escritorio_email = (x or "" for x in linhas[0])
        empresas = [(digitos, nome)]
        for t in self.store.tenants():
            if t == digitos:
                continue
            _, ls = self.store.consulta(t, "select empRazao, emp_contador_CNPJ_CPF from empresa order by empid limit 1")
            if ls and so_digitos(ls[0][1]) == digitos:
                empresas.append((t, ls[0][0] or ""))
        tabela = Tabela(["ent_cpf_cnpj", "ent_nome"],  # ValueMember / DisplayMember of listBoxIntegradas
                        [(c, "%s [velviza-local-%s]" % (n, c)) for c, n in empresas])
        return saida(True, nome, email, "http://127.0.0.1:%d/%s" % (self.porta, digitos), escritorio,
                     escritorio_email, DS(tabela))

    def registro_log(self, p):
        self.store.con(p["CNPJ"]).execute(
            "insert into registro_log (data, usuario, ip_internet, ip_local, nome_computador, nome_usuario, "
            "nome_navegador, versao_navegador, sistema, info) values (?,?,?,?,?,?,?,?,?,?)",
            (agora(), p["Usuario"], p["IP_Internet"], p["IP_Local"], p["nome_computador"], p["nome_usuario"],
             p["nome_navegador"], p["versao_navegador"], p["sistema"], p["strC14_C30"]))
        return []

    def velviza_EnviarEmail(self, p):
        carimbo = dt.datetime.now().strftime("%Y%m%d-%H%M%S-%f")
        caminho = os.path.join(self.store.outbox, carimbo + ".eml")
        with open(caminho, "w", encoding="utf-8", newline="\r\n") as f:
            f.write("Date: %s\nFrom: %s\nTo: %s\nSubject: %s\nContent-Type: text/html; charset=utf-8\n\n%s\n" % (
                dt.datetime.now().strftime("%a, %d %b %Y %H:%M:%S"), p["CNPJ"] or "", p["emailDestino"] or "",
                (p["assunto"] or "").replace("\n", " "), p["textoEmail"] or ""))
        return [("strRetorno", "")]

    # ---- statements

    def _sql(self, p, campo):
        return self.store.executar(p["CNPJ"], p[campo] or "")

    def Mobile_SQL(self, p):
        try:
            self._sql(p, "strSQL")
        except Recusa as e:
            return [("Mobile_SQLResult", str(e)), ("strRetorno", str(e))]
        except Exception as e:
            msg = "Erro: %s" % e
            return [("Mobile_SQLResult", msg), ("strRetorno", msg)]
        return [("Mobile_SQLResult", ""), ("strRetorno", "")]

    def Mobile_Select(self, p):
        try:
            resultados = self._sql(p, "strSelect")
        except Recusa as e:
            return [("Mobile_SelectResult", ""), ("strRetorno", str(e))]
        except Exception as e:
            return [("Mobile_SelectResult", ""), ("strRetorno", "Erro: %s" % e)]
        campo = (p["strCampo"] or "").lower()
        for cols, linhas in reversed(resultados):
            idx = [c.lower() for c in cols]
            if campo in idx:
                valor = celula(linhas[0][idx.index(campo)]) if linhas else ""
                return [("Mobile_SelectResult", valor or ""), ("strRetorno", "")]
        return [("Mobile_SelectResult", ""), ("strRetorno", "Erro: campo '%s' não retornado pela consulta." % p["strCampo"])]

    def Mobile_Select_DS(self, p):
        try:
            resultados = self._sql(p, "strSelect")
        except Recusa as e:
            return [("Mobile_Select_DSResult", None), ("strRetorno", str(e))]
        except Exception as e:
            return [("Mobile_Select_DSResult", None), ("strRetorno", "Erro: %s" % e)]
        return [("Mobile_Select_DSResult", DS(*[Tabela(c, l) for c, l in resultados])), ("strRetorno", "")]

    # ---- invoices

    def _documento_fiscal(self, raiz):
        """Fields of an NF-e/NFC-e, CT-e, CF-e SAT or inutilização, or None."""
        inf = achar(raiz, "infNFe")
        if inf is not None:
            ide = achar(inf, "ide")
            prot = achar(raiz, "protNFe", "infProt")
            return dict(mod=texto(ide, "mod"), serie=texto(ide, "serie"), num=texto(ide, "nNF"),
                        data=texto(ide, "dhEmi") or texto(ide, "dEmi"), tpNF=texto(ide, "tpNF"),
                        chave=texto(prot, "chNFe") or inf.get("Id", "")[3:], cStat=texto(prot, "cStat"),
                        emit=texto(inf, "emit", "CNPJ") or texto(inf, "emit", "CPF"), emit_nome=texto(inf, "emit", "xNome"),
                        dest=texto(inf, "dest", "CNPJ") or texto(inf, "dest", "CPF"), valor=texto(inf, "ICMSTot", "vNF"))
        inf = achar(raiz, "infCte")
        if inf is not None:
            ide = achar(inf, "ide")
            prot = achar(raiz, "protCTe", "infProt")
            return dict(mod=texto(ide, "mod"), serie=texto(ide, "serie"), num=texto(ide, "nCT"),
                        data=texto(ide, "dhEmi"), tpNF="", chave=texto(prot, "chCTe") or inf.get("Id", "")[3:],
                        cStat=texto(prot, "cStat"), emit=texto(inf, "emit", "CNPJ"), emit_nome=texto(inf, "emit", "xNome"),
                        dest=texto(inf, "dest", "CNPJ") or texto(inf, "dest", "CPF"), valor=texto(inf, "vPrest", "vTPrest"))
        inf = achar(raiz, "infCFe")
        if inf is not None:
            ide = achar(inf, "ide")
            d, h = texto(ide, "dEmi"), texto(ide, "hEmi")
            data = "%s-%s-%s %s:%s:%s" % (d[:4], d[4:6], d[6:8], h[:2], h[2:4], h[4:6]) if len(d) == 8 and len(h) == 6 else d
            return dict(mod=texto(ide, "mod"), serie=texto(ide, "nserieSAT"), num=texto(ide, "nCFe"), data=data,
                        tpNF="1", chave=inf.get("Id", "")[3:], cStat="100", emit=texto(inf, "emit", "CNPJ"),
                        emit_nome=texto(inf, "emit", "xNome"), dest=texto(inf, "dest", "CNPJ") or texto(inf, "dest", "CPF"),
                        valor=texto(inf, "total", "vCFe"))
        inf = achar(raiz, "retInutNFe", "infInut")
        if inf is not None:
            ped = achar(raiz, "inutNFe", "infInut")
            return dict(mod=texto(ped, "mod") or "55", serie=texto(ped, "serie"), num=texto(ped, "nNFIni"),
                        data=texto(inf, "dhRecbto"), tpNF="1", chave="", cStat="inut", emit=texto(ped, "CNPJ"),
                        emit_nome="", dest="", valor="", protocolo=texto(inf, "nProt"))
        return None

    def Importar_XML(self, p):
        res = lambda ok, msg: [("Importar_XMLResult", ok), ("strRetorno", msg)]
        xml = p["ConteudoArquivo"] or ""
        try:
            raiz = ET.fromstring(re.sub(r"^\s*<\?xml[^>]*\?>", "", xml.lstrip("\ufeff")))
        except ET.ParseError as e:
            return res(False, "XML inválido: %s" % e)
        con = self.store.con(p["CNPJ"])
        ev = achar(raiz, "infEvento")
        if ev is not None and achar(raiz, "infNFe") is None:
            tp, chave = texto(ev, "tpEvento"), texto(ev, "chNFe") or texto(ev, "chCTe")
            if tp not in ("110111", "110112"):
                return res(False, "Evento %s não tratado por este servidor (só cancelamento)." % tp)
            linha = con.execute("select nf_id, nf_cancelada from nota_fiscal where chave=? order by nf_id limit 1",
                                (chave,)).fetchone()
            if linha is None:
                return res(False, "Nota do evento de cancelamento não encontrada: %s" % chave)
            if linha[1] == "S":
                return res(True, "Cancelamento já importado (duplicado) | chave %s" % chave)
            con.execute("update nota_fiscal set nf_cancelada='S', nf_NFE_Status=3, nf_xml_cancelamento=? where chave=?",
                        (xml, chave))
            return res(True, "Cancelamento importado | chave %s" % chave)
        doc = self._documento_fiscal(raiz)
        if doc is None:
            return res(False, "XML não reconhecido como NF-e, NFC-e, CT-e, CF-e ou inutilização.")
        tipo = 1 if p["NFEntrada"] == "true" else 2 if p["NFSaida"] == "true" else (1 if doc["tpNF"] == "0" else 2)
        chave = doc["chave"]
        if doc["cStat"] == "inut":
            status, chave_dup = 99, ("inut", doc["protocolo"])
        else:
            status = 4 if doc["cStat"] in ("100", "150") else 3 if doc["cStat"] in ("101", "151", "135", "155") else 1
            chave_dup = ("chave", chave)
        if chave_dup[0] == "chave":
            linha = con.execute("select nf_id from nota_fiscal where chave=? and nf_tipo=? and nf_origem='XML'",
                                (chave, tipo)).fetchone()
        else:
            linha = con.execute("select nf_id from nota_fiscal where nf_hash=? and nf_origem='XML'",
                                ("inut:" + chave_dup[1],)).fetchone()
        if linha:
            return res(True, "XML já importado (duplicado) | chave %s | nf_id %d" % (chave, linha[0]))
        try:
            valor = float(doc["valor"]) if doc["valor"] else None
        except ValueError:
            valor = None
        cur = con.execute(
            "insert into nota_fiscal (nf_tipo, nf_mod_id, nf_serie, nf_num, chave, nf_nfe_autorizada_xml, nf_data, "
            "nf_NFE_Status, nf_emit_cnpj, nf_emit_nome, nf_dest_cnpj, nf_valor, nf_origem, nf_hash, nf_registro) "
            "values (?,?,?,?,?,?,?,?,?,?,?,?,'XML',?,?)",
            (tipo, doc["mod"], doc["serie"], doc["num"], chave, xml, iso(ler_data(doc["data"])), status, doc["emit"],
             doc["emit_nome"], doc["dest"], valor, "inut:" + doc["protocolo"] if status == 99 else None, agora()))
        return res(True, "XML importado | chave %s | nf_id %d" % (chave, cur.lastrowid))

    def Importar_TXT_Saida(self, p):
        conteudo = p["ConteudoArquivo"] or ""
        res = lambda ok, msg, nf="": [("Importar_TXT_SaidaResult", ok), ("strRetorno", msg), ("strDados", nf)]
        regs = {}
        for linha in conteudo.splitlines():
            campos = linha.split("|")
            regs.setdefault(campos[0].strip().upper(), campos)
        if "A" not in regs or "B" not in regs:
            return res(False, "Arquivo TXT fora do layout NF-e (registros A e B não encontrados).")
        a, b = regs["A"], regs["B"]
        versao = a[1] if len(a) > 1 else ""
        # B|cUF|cNF|natOp|[indPag|]mod|serie|nNF|dhEmi  (indPag up to version 3.10)
        off = 0 if versao.startswith("4") else 1
        campo = lambda i: b[i].strip() if len(b) > i else ""
        mod, serie, num, data = campo(4 + off), campo(5 + off), campo(6 + off), campo(7 + off)
        chave = a[2][3:] if len(a) > 2 and a[2].upper().startswith("NFE") else ""
        hash_ = hashlib.sha1(conteudo.encode("utf-8")).hexdigest()
        con = self.store.con(p["CNPJ"])
        linha = con.execute("select nf_id from nota_fiscal where nf_origem='TXT' and "
                            "((chave<>'' and chave=?) or nf_hash=?)", (chave, hash_)).fetchone()
        if linha:
            return res(True, "Nota TXT já importada (duplicada) | nf_id %d" % linha[0], str(linha[0]))
        cur = con.execute(
            "insert into nota_fiscal (nf_tipo, nf_mod_id, nf_serie, nf_num, chave, nf_data, nf_NFE_Status, nf_origem, "
            "nf_arquivo, nf_txt, nf_hash, nf_registro) values (2,?,?,?,?,?,0,'TXT',?,?,?,?)",
            (mod, serie, num, chave, iso(ler_data(data)), p["strNomeArq"], conteudo, hash_, agora()))
        return res(True, "Nota TXT importada | nº %s | nf_id %d" % (num, cur.lastrowid), str(cur.lastrowid))

    def Importar_NFCe(self, p):
        itens, finan = ler_datatable(p.el("dtItens")), ler_datatable(p.el("dtFinan"))
        if not itens:
            return [("Importar_NFCeResult", False), ("strRetorno", "NFC-e sem itens.")]
        js_i, js_f = json.dumps(itens, ensure_ascii=False), json.dumps(finan, ensure_ascii=False)
        hash_ = hashlib.sha1((js_i + js_f).encode("utf-8")).hexdigest()
        con = self.store.con(p["CNPJ"])
        linha = con.execute("select id from nfce_importacao where hash=?", (hash_,)).fetchone()
        if linha:
            return [("Importar_NFCeResult", True), ("strRetorno", "NFC-e já importada (duplicada) | id %d" % linha[0])]
        cur = con.execute("insert into nfce_importacao (registro, hash, itens, financeiro) values (?,?,?,?)",
                          (agora(), hash_, js_i, js_f))
        return [("Importar_NFCeResult", True), ("strRetorno", "NFC-e importada | id %d | %d itens" % (cur.lastrowid, len(itens)))]

    def Baixar_XML_Dia(self, p):
        try:
            dia = dt.date(int(p["Ano"]), int(p["Mes"]), int(p["Dia"]))
        except (TypeError, ValueError):
            return [("Baixar_XML_DiaResult", False), ("ds_XML", None), ("strRetorno", "Data inválida.")]
        ultimo = int(p["strRetorno"]) if (p["strRetorno"] or "").isdigit() else 0
        cols, linhas = self.store.consulta(
            p["CNPJ"],
            "select nf_id, nf_tipo, nf_num, nf_mod_id, chave, nf_nfe_autorizada_xml, "
            "case when nf_cancelada='S' then 'S' else 'N' end as Cancelada, nf_nfe_autorizada_xml as XML_Autorizado, "
            "nf_xml_cancelamento as XML_Cancelado from nota_fiscal where nf_mod_id=? and substr(nf_data,1,10)=? "
            "and nf_NFE_Status in (1,3,4,99) and nf_id>? order by nf_id limit 200",
            (p["Modelo"] or "", dia.isoformat(), ultimo))
        return [("Baixar_XML_DiaResult", True), ("ds_XML", DS(Tabela(cols, linhas))), ("strRetorno", "")]

    # ---- receivables / payables

    def _recpag(self, p, op, conta=None, centro=None, rateio=None):
        """One header per document and batch, one item per parcel, one rateio row per RecPag_Ex call.
        A parcel already stored by an earlier batch is answered as a duplicate and not stored again."""
        res = lambda ok, msg: [(op + "Result", ok), ("strRetorno", msg)]
        cr, cp = p["Contas_a_Receber"] == "true", p["Contas_a_Pagar"] == "true"
        if cr == cp:
            return res(False, "Informe Contas a Receber ou Contas a Pagar.")
        try:
            valor = ler_valor(p["Valor"])
            desconto, juro, multa = ler_valor(p["Desconto"]), ler_valor(p["Juro"]), ler_valor(p["Multa"])
            vr = ler_valor(rateio) if rateio is not None else None
        except ValueError as e:
            return res(False, "Valor inválido: %s" % e)
        data = lambda campo: iso(ler_data(p[campo])) or (p[campo] or None)
        tipo, historico = ("CR" if cr else "CP"), (p["Historico"] or "")
        doc = (tipo, p["CNPJ_CPF"] or "", p["Numero"] or "")
        parcela = (p["Serie_Parcela"] or "", data("DataVencimento"), valor)
        ident = "%s %s/%s" % (tipo, p["Numero"], p["Serie_Parcela"])
        con = self.store.con(p["CNPJ"])
        item = con.execute("select i.rpi_id, i.rpi_obs from recpag r join recpag_itens i on i.rpi_rp_id=r.rp_id "
                           "where r.rp_tipo=? and r.rp_cnpj_cpf=? and r.rp_numero=? and i.rpi_parcela=? and "
                           "i.rpi_vencimento is ? and i.rpi_valor=?", doc + parcela).fetchone()
        if item and (rateio is None or item[1] != historico):
            return res(True, "Lançamento já registrado (duplicado) | " + ident)
        with transacao(con):
            if item:
                item = item[0]
            else:
                rp = con.execute("select rp_id from recpag where rp_tipo=? and rp_cnpj_cpf=? and rp_numero=? and "
                                 "rp_obs=?", doc + (historico,)).fetchone()
                rp = rp[0] if rp else con.execute(
                    "insert into recpag (rp_tipo, rp_cnpj_cpf, rp_numero, rp_nome, rp_data_emissao, rp_conta_contabil, "
                    "rp_obs, rp_registro) values (?,?,?,?,?,?,?,?)",
                    doc + (p["Nome"], data("DataEmissao"), conta, historico, agora())).lastrowid
                item = con.execute(
                    "insert into recpag_itens (rpi_rp_id, rpi_parcela, rpi_vencimento, rpi_valor, rpi_pagamento, "
                    "rpi_desconto, rpi_juro, rpi_multa, rpi_caixa_banco, rpi_obs) values (?,?,?,?,?,?,?,?,?,?)",
                    (rp,) + parcela + (data("DataRecebimento_Pagamento"), desconto, juro, multa, p["Caixa_Banco"],
                                       historico)).lastrowid
            if rateio is not None:
                con.execute("insert into recpag_rateio (rpi_id, centro_custo, conta_contabil, valor, descricao) "
                            "values (?,?,?,?,?)", (item, centro, conta, vr, historico))
        return res(True, "Lançamento registrado | " + ident)

    def RecPag(self, p):
        return self._recpag(p, "RecPag")

    def RecPag_Ex1(self, p):
        return self._recpag(p, "RecPag_Ex1", conta=p["CodContaContabil"])

    def RecPag_Ex(self, p):
        return self._recpag(p, "RecPag_Ex", conta=p["CodContaContabil"], centro=p["CodCentroCustoContabil"],
                            rateio=p["ValorRateio"] or "")

    def RecPag_RevisaLancRateios(self, p):
        _, linhas = self.store.consulta(
            p["CNPJ"], "select r.rp_numero, i.rpi_parcela, i.rpi_valor, sum(x.valor) from recpag_rateio x "
                       "join recpag_itens i on i.rpi_id=x.rpi_id join recpag r on r.rp_id=i.rpi_rp_id "
                       "group by i.rpi_id having abs(sum(x.valor) - i.rpi_valor) > 0.005")
        if linhas:
            return [("RecPag_RevisaLancRateiosResult", False),
                    ("strRetorno", "Rateio diferente do valor do lançamento: " + "; ".join(
                        "%s/%s valor %.2f rateado %.2f" % tuple(l) for l in linhas))]
        return [("RecPag_RevisaLancRateiosResult", True), ("strRetorno", "")]

    def RecPag_DesfazLancamentos(self, p):
        chave = p["Chave"] or ""
        if not chave:
            return [("RecPag_DesfazLancamentosResult", False), ("strRetorno", "Chave não informada.")]
        con = self.store.con(p["CNPJ"])
        ids = "(select rp_id from recpag where instr(rp_obs, ?) > 0)"
        with transacao(con):
            con.execute("delete from recpag_rateio where rpi_id in (select rpi_id from recpag_itens where rpi_rp_id in %s)" % ids, (chave,))
            con.execute("delete from recpag_itens where rpi_rp_id in %s" % ids, (chave,))
            n = con.execute("delete from recpag where instr(rp_obs, ?) > 0", (chave,)).rowcount
        return [("RecPag_DesfazLancamentosResult", True), ("strRetorno", "%d lançamento(s) desfeito(s)." % n)]

    # ---- bank statement, chart of accounts

    def Extrato_Bancario_OFX(self, p):
        res = lambda ok, msg: [("Extrato_Bancario_OFXResult", ok), ("strRetorno", msg)]
        ofx = p["ConteudoArquivo_OFX"] or ""
        if "<OFX>" not in ofx.upper():
            return res(False, "Conteúdo não é um arquivo OFX.")
        tag = lambda bloco, nome: (re.search(r"<%s>\s*([^<\r\n]*)" % nome, bloco, re.I) or [None, ""])[1].strip()
        hash_ = hashlib.sha1(ofx.encode("utf-8")).hexdigest()
        con = self.store.con(p["CNPJ"])
        linha = con.execute("select id from extrato_ofx where hash=?", (hash_,)).fetchone()
        if linha:
            return res(True, "Extrato já importado (duplicado) | id %d" % linha[0])
        lancs = re.findall(r"<STMTTRN>(.*?)(?:</STMTTRN>|(?=<STMTTRN>)|(?=</BANKTRANLIST>))", ofx, re.S | re.I)
        with transacao(con):
            oid = con.execute("insert into extrato_ofx (registro, banco, agencia, conta, hash, conteudo) "
                              "values (?,?,?,?,?,?)", (agora(), tag(ofx, "BANKID"), tag(ofx, "BRANCHID"),
                                                       tag(ofx, "ACCTID"), hash_, ofx)).lastrowid
            for l in lancs:
                try:
                    valor = ler_valor(tag(l, "TRNAMT"))
                except ValueError:
                    valor = None
                con.execute("insert into extrato_ofx_lancamentos (ofx_id, fitid, tipo, data, valor, documento, "
                            "historico) values (?,?,?,?,?,?,?)",
                            (oid, tag(l, "FITID"), tag(l, "TRNTYPE"), iso(ler_data(tag(l, "DTPOSTED")[:8])), valor,
                             tag(l, "CHECKNUM"), tag(l, "MEMO")))
        return res(True, "Extrato importado | id %d | %d lançamento(s)" % (oid, len(lancs)))

    def PlanoContas(self, p):
        codigo = (p["codigo_contabil"] or "").strip()
        if not codigo:
            return [("PlanoContasResult", False), ("strRetorno", "Código contábil não informado.")]
        self.store.con(p["CNPJ"]).execute(
            "insert into plano_contas (codigo_contabil, descricao, exportar_para, nivel) values (?,?,?,?) "
            "on conflict(codigo_contabil) do update set descricao=excluded.descricao, "
            "exportar_para=excluded.exportar_para, nivel=excluded.nivel",
            (codigo, p["descricao_do_plano_de_contas"], p["exportar_para"], p["nivel"]))
        return [("PlanoContasResult", True), ("strRetorno", "")]

    # ---- documents

    def Importar_DocAnexos(self, p):
        res = lambda ok, prot, msg: [("Importar_DocAnexosResult", ok), ("Protocolo", prot), ("strRetorno", msg)]
        nome = p["FileName"] or ""
        if not nome:
            return res(False, p["Protocolo"] or "", "Nome do arquivo não informado.")
        conteudo = base64.b64decode(p["ConteudoBinario"] or "")
        hash_ = hashlib.sha1(conteudo).hexdigest()
        con = self.store.con(p["CNPJ_Cliente"])
        linha = con.execute("select enta_protocolo from docanexos where enta_file=? and enta_hash=? and enta_tipo=?",
                            (nome, hash_, p["Tipo"])).fetchone()
        if linha:
            return res(True, linha[0], "Documento já enviado (duplicado).")
        cur = con.execute("insert into docanexos (enta_file, enta_descritivo, enta_data, enta_tipo, "
                          "enta_cnpj_escritorio, enta_hash, enta_conteudo) values (?,?,?,?,?,?,?)",
                          (nome, p["Descricao"], agora(), p["Tipo"], p["CNPJ_Escritorio"], hash_, conteudo))
        protocolo = "%s%06d" % (dt.datetime.now().strftime("%Y%m%d"), cur.lastrowid)
        con.execute("update docanexos set enta_protocolo=? where enta_id=?", (protocolo, cur.lastrowid))
        return res(True, protocolo, "Documento recebido.")

    def DocAnexos(self, p):
        # strFiltro is a WHERE fragment written by the program; the caller gets the other side's documents
        # (a document sent as "Cliente" is listed to "Escritorio" and the other way round), and its own side's
        # other uploads (the configuration INIs of Gravar(…, true)).
        try:
            filtro = Traducao(_sem_anexo).sql(tokens_de(p["strFiltro"] or "1=1"))
            qtd = int(p["RetornarQuantosRegistros"] or "50")
            cols, linhas = self.store.consulta(
                p["CNPJ_Cliente"],
                "select enta_file, enta_descritivo, enta_data, enta_protocolo, enta_tipo from docanexos "
                "where (coalesce(enta_tipo,'')<>? or coalesce(enta_descritivo,'')<>'Documentos e Anexos') and (%s) "
                "order by enta_data desc, enta_id desc limit ?" % filtro,
                (p["Tipo"] or "", qtd))
        except Exception as e:
            return [("DocAnexosResult", None), ("strRetorno", "Erro: %s" % e)]
        return [("DocAnexosResult", DS(Tabela(cols, linhas))), ("strRetorno", "")]

    def Baixar_DocAnexos(self, p):
        linha = self.store.con(p["CNPJ_Cliente"]).execute(
            "select enta_conteudo from docanexos where enta_file=? order by enta_id desc limit 1",
            (p["FileName"] or "",)).fetchone()
        if linha is None:
            return [("Baixar_DocAnexosResult", None), ("strRetorno", "Arquivo não encontrado: %s" % p["FileName"])]
        return [("Baixar_DocAnexosResult", bytes(linha[0] or b"")), ("strRetorno", "")]

    # ---- accounting entries (conciliacao_contabil) for the layout writers

    def Conciliacao_Contabil_Registros(self, p):
        cols, linhas = self.store.consulta(
            p["CNPJ"], "select distinct nome_arquivo from conciliacao_contabil where nome_arquivo like ? "
                       "and coalesce(nome_arquivo,'')<>'' order by nome_arquivo", (p["strFile"] or "%",))
        return [("Conciliacao_Contabil_RegistrosResult", DS(Tabela(cols, linhas))), ("strRetorno", "")]

    def _registros(self, p, op, depara):
        conta = lambda c: ("coalesce((select nullif(pc.exportar_para,'') from plano_contas pc where "
                           "pc.codigo_contabil=cc.{0}), cc.{0}) as {0}" if depara else "cc.{0}").format(c)
        cols, linhas = self.store.consulta(
            p["CNPJ"],
            "select cc.id, %s, %s, cc.Simbolo, cc.Documento, cc.Ordem, cc.Historico_Padrao, cc.Linha, cc.Historico, "
            "cc.Valor, printf('%%02d', cc.Dia) as Dia, printf('%%02d', cc.Mes) as Mes, printf('%%04d', cc.Ano) as Ano, "
            "cc.Historico_Flexivel, cc.Origem, cc.Tipo, cc.CNPJ_CPF, cc.Nomenclatura, cc.Centro_Custo_Devedor, "
            "cc.Centro_Custo_Credor, cc.Agrupamento_Devedor, cc.Agrupamento_Credor, cc.data_conciliacao "
            "from conciliacao_contabil cc where cc.nome_arquivo=? order by cc.Ano, cc.Mes, cc.Dia, cc.id"
            % (conta("Devedora"), conta("Credora")), (p["strFile"] or "",))
        cols2, linhas2 = self.store.consulta(
            p["CNPJ"], "select coluna, tamanho, tipo, alinhamento from layout_configurado_campos order by ordem, id")
        return [(op + "Result", DS(Tabela(cols, linhas), Tabela(cols2, linhas2))), ("strRetorno", ""),
                ("LayoutExportacao", p["LayoutExportacao"] or "")]

    def Conciliacao_Contabil_RegistrosEx(self, p):
        return self._registros(p, "Conciliacao_Contabil_RegistrosEx", False)

    def Conciliacao_Contabil_RegistrosExDePara(self, p):
        return self._registros(p, "Conciliacao_Contabil_RegistrosExDePara", True)


OPERACOES = ("velviza_TestaConexao", "Valida_velviza_ex", "Valida_velviza_CertificadoA3", "velviza_Busca_DadosCliente",
             "velviza_EnviarEmail", "SolicitarAutorizacao", "registro_log", "Mobile_SQL", "Mobile_Select",
             "Mobile_Select_DS", "Importar_XML", "Importar_TXT_Saida", "Importar_NFCe", "Baixar_XML_Dia", "RecPag",
             "RecPag_Ex1", "RecPag_Ex", "RecPag_RevisaLancRateios", "RecPag_DesfazLancamentos", "Extrato_Bancario_OFX",
             "PlanoContas", "Importar_DocAnexos", "DocAnexos", "Baixar_DocAnexos", "Conciliacao_Contabil_Registros",
             "Conciliacao_Contabil_RegistrosEx", "Conciliacao_Contabil_RegistrosExDePara")


# --------------------------------------------------------------------------------------------
# SOAP over HTTP


class Parametros:
    def __init__(self, wrapper):
        self._els = {local(e.tag): e for e in wrapper}

    def __getitem__(self, nome):
        e = self._els.get(nome)
        return None if e is None else (e.text or "")

    def el(self, nome):
        return self._els.get(nome)


def envelope(corpo):
    return ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="%s" '
            'xmlns:xsi="http://www.w3.org/2001/XMLSchema-instance" xmlns:xsd="http://www.w3.org/2001/XMLSchema">'
            '<soap:Body>%s</soap:Body></soap:Envelope>' % (NS_SOAP, corpo)).encode("utf-8")


def resposta(op, ns, saidas):
    s = ['<%sResponse xmlns="%s">' % (op, ns)]
    for nome, v in saidas:
        if v is None:
            continue
        if isinstance(v, bool):
            v = "true" if v else "false"
        elif isinstance(v, bytes):
            v = base64.b64encode(v).decode()
        elif isinstance(v, DS):
            s.append("<%s>%s</%s>" % (nome, dataset_xml(v.tabelas), nome))
            continue
        else:
            v = esc(str(v))
        s.append("<%s>%s</%s>" % (nome, v, nome) if v else "<%s />" % nome)
    s.append("</%sResponse>" % op)
    return envelope("".join(s))


def falha(msg):
    return envelope("<soap:Fault><faultcode>soap:Server</faultcode><faultstring>%s</faultstring></soap:Fault>" % esc(msg))


class Handler(http.server.BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"
    servico = None

    def log_message(self, fmt, *args):
        if os.environ.get("VELVIZA_WS_LOG"):
            sys.stderr.write("ws_server: " + (fmt % args) + "\n")

    def _corpo(self):
        if "chunked" in (self.headers.get("Transfer-Encoding") or "").lower():
            partes = []
            while True:
                tam = int(self.rfile.readline().split(b";")[0].strip() or b"0", 16)
                if tam == 0:
                    self.rfile.readline()
                    break
                partes.append(self.rfile.read(tam))
                self.rfile.readline()
            return b"".join(partes)
        return self.rfile.read(int(self.headers.get("Content-Length") or 0))

    def _enviar(self, status, corpo):
        self.send_response(status)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(corpo)))
        self.end_headers()
        self.wfile.write(corpo)

    def do_GET(self):
        self._enviar(200, envelope("<!-- velviza web service replacement (stubs/ws_server) -->"))

    def do_POST(self):
        corpo = self._corpo()
        try:
            env = ET.fromstring(corpo)
            body = next(e for e in env if local(e.tag) == "Body")
            wrapper = body[0]
        except Exception as e:
            self._enviar(500, falha("Requisição SOAP inválida: %s" % e))
            return
        op = local(wrapper.tag)
        acao = (self.headers.get("SOAPAction") or "").strip('"')
        ws2 = acao.startswith(NS_E) or (not acao and wrapper.tag.startswith("{" + NS_E))
        ns = NS_E if op in (RESP_E_WS2 if ws2 else RESP_E_WS1) else NS_B
        if op not in OPERACOES:
            self._enviar(500, falha("Operação '%s' não existe neste servidor de substituição." % op))
            return
        try:
            with self.servico.trava:
                saidas = getattr(self.servico, op)(Parametros(wrapper))
        except Exception as e:
            self._enviar(500, falha("%s: %s" % (type(e).__name__, e)))
            return
        self._enviar(200, resposta(op, ns, saidas))


def porta_do_config(caminho):
    raiz = ET.parse(caminho).getroot()
    for ep in raiz.iter("endpoint"):
        if ep.get("contract") == "ws_velviza.velvizaSoap":
            m = re.match(r"^https?://[^/:]+:(\d+)", ep.get("address", ""))
            if m:
                return int(m.group(1))
    raise SystemExit("ws_server: no port in the ws_velviza.velvizaSoap endpoint address of %s" % caminho)


def vigiar(pid, srv):
    while True:
        try:
            os.kill(pid, 0)
        except ProcessLookupError:
            srv.shutdown()
            return
        threading.Event().wait(1)


def main():
    ap = argparse.ArgumentParser(description="velviza web service replacement (127.0.0.1 only)")
    ap.add_argument("--data", default=os.path.join(HERE, "data"), help="data folder (default: %(default)s)")
    ap.add_argument("--port", type=int, help="port (default: from the endpoint address in --config)")
    ap.add_argument("--config", default=os.path.join(REPO, "src", "App.config"), help="default: %(default)s")
    ap.add_argument("--pai", type=int, help="stop when the process with this id ends (the tests' runner)")
    a = ap.parse_args()
    porta = a.port if a.port is not None else porta_do_config(a.config)
    try:
        srv = http.server.ThreadingHTTPServer(("127.0.0.1", porta), Handler)
    except OSError as e:
        raise SystemExit("ws_server: não foi possível abrir 127.0.0.1:%d (%s)" % (porta, e))
    srv.daemon_threads = True
    Handler.servico = Servico(Store(a.data), porta)
    print("ws_server: http://127.0.0.1:%d/ data=%s" % (srv.server_address[1], Handler.servico.store.pasta), flush=True)
    if a.pai:
        threading.Thread(target=vigiar, args=(a.pai, srv), daemon=True).start()
    try:
        srv.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
