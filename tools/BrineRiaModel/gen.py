#!/usr/bin/env python3
# Writes the BrineRia EF4 models from spec.py: src/BrineRia/Model/{LottoEntities,RechargeEntities}.Designer.cs,
# Lotto/Recharge .csdl/.ssdl/.msl, db/30-brineria.sql, and the LINQ to SQL classes src/Models/LotLotto.cs and
# LotResult.cs (same columns as the EF entities Lottery and Result). Usage: python3 tools/BrineRiaModel/gen.py <repo root>
import sys, os

ROOT = sys.argv[1]

# type token -> (clr, csdl type, csdl facets, ssdl type, ssdl facets, pg type)
def tinfo(tok):
    if tok.startswith('v') or tok.startswith('n'):
        n = tok[1:]
        uni = tok[0] == 'n'
        ml = n if n != 'max' else 'Max'
        return ('string', 'String', f' MaxLength="{ml}" Unicode="{"true" if uni else "false"}" FixedLength="false"',
                ('nvarchar' if uni else 'varchar'), f' MaxLength="{ml}"', 'citext')
    return {
        'i': ('global::System.Int32', 'Int32', '', 'int', '', 'integer'),
        'b': ('global::System.Byte', 'Byte', '', 'tinyint', '', 'dbo.tinyint'),
        's': ('global::System.Int16', 'Int16', '', 'smallint', '', 'smallint'),
        'm': ('global::System.Decimal', 'Decimal', ' Precision="19" Scale="4"', 'money', '', 'numeric(19,4)'),
        'f': ('global::System.Double', 'Double', '', 'float', '', 'double precision'),
        'bit': ('global::System.Boolean', 'Boolean', '', 'bit', '', 'boolean'),
        'dt': ('global::System.DateTime', 'DateTime', ' Precision="3"', 'datetime', '', 'timestamp'),
        'd': ('global::System.DateTime', 'DateTime', ' Precision="0"', 'date', '', 'date'),
        't': ('global::System.TimeSpan', 'Time', ' Precision="7"', 'time', '', 'time'),
        'g': ('global::System.Guid', 'Guid', '', 'uniqueidentifier', '', 'uuid'),
    }[tok]

SHORT = {'global::System.Int32': 'int', 'global::System.Byte': 'byte', 'global::System.Int16': 'short', 'global::System.Decimal': 'decimal',
         'global::System.Double': 'double', 'global::System.Boolean': 'bool', 'global::System.DateTime': 'DateTime', 'global::System.TimeSpan': 'TimeSpan', 'global::System.Guid': 'Guid'}
ZERO = {'citext': "''", 'boolean': 'false', 'timestamp': "'1900-01-01'", 'date': "'1900-01-01'", 'time': "'00:00'",
        'uuid': "'00000000-0000-0000-0000-000000000000'"}

TRACK = ['CreationDate:dt', 'CreatedBy:n256', 'ModifiedDate:dt', 'ModifiedBy:n256']

class E:
    def __init__(s, name, table, set, fields, key='Id', ident=True, shared=False, track=False):
        s.name, s.table, s.set, s.key, s.ident, s.shared, s.track = name, table, set, key, ident, shared, track
        s.fields = []
        for f in fields + (TRACK if track else []):
            n, t = f.split(':')
            nullable = t.endswith('?')
            s.fields.append((n, t.rstrip('?'), nullable))
        s.navs = []  # (prop, assoc, fromrole, torole, target entity, many)

class A:
    def __init__(s, name, principal, dependent, fk, pnav, dnav):
        s.name, s.p, s.d, s.fk, s.pnav, s.dnav = name, principal, dependent, fk, pnav, dnav

def model(ns, container, ents, assocs):
    E_ = {e.name: e for e in ents}
    for a in assocs:
        p, d = E_[a.p], E_[a.d]
        if a.pnav: p.navs.append((a.pnav, a, a.p, a.d, a.d, True))
        if a.dnav: d.navs.append((a.dnav, a, a.d, a.p, a.p, False))
    return dict(ns=ns, container=container, ents=ents, assocs=assocs, E=E_)

def fknull(m, a):
    return [f for f in m['E'][a.d].fields if f[0] == a.fk][0][2]

def roles(a):
    # role names are the entity names; equal names are not used in these models
    return a.p, a.d

# ---------------------------------------------------------------- C#
def cs_model(m, fname, using_extra=''):
    ns = m['ns']
    out = []
    w = out.append
    w('// Entity classes and ObjectContext of the %s EF4 model (metadata: res://*/%s.csdl|ssdl|msl).' % (m['container'], fname))
    w('using System;')
    w('using System.ComponentModel;')
    w('using System.Data.EntityClient;')
    w('using System.Data.Objects;')
    w('using System.Data.Objects.DataClasses;')
    w('using System.Runtime.Serialization;')
    w('using System.Xml.Serialization;')
    w('using BrineRia.Model.Tracking;')
    w('')
    w('[assembly: EdmSchemaAttribute()]')
    for a in m['assocs']:
        pr, dr = roles(a)
        pm = 'ZeroOrOne' if fknull(m, a) else 'One'
        w(f'[assembly: EdmRelationshipAttribute("{ns}", "{a.name}", "{pr}", System.Data.Metadata.Edm.RelationshipMultiplicity.{pm}, typeof(BrineRia.Model.{a.p}), "{dr}", System.Data.Metadata.Edm.RelationshipMultiplicity.Many, typeof(BrineRia.Model.{a.d}), true)]')
    w('')
    w('namespace BrineRia.Model')
    w('{')
    c = m['container']
    w('    /// <summary>')
    w(f'    /// The {c} object context; the default constructor reads the connection string named "{c}".')
    w('    /// </summary>')
    w(f'    public partial class {c} : ObjectContext')
    w('    {')
    w(f'        public {c}() : base("name={c}", "{c}")')
    w('        {')
    w('            this.ContextOptions.LazyLoadingEnabled = true;')
    w('        }')
    w('')
    w(f'        public {c}(string connectionString) : base(connectionString, "{c}")')
    w('        {')
    w('            this.ContextOptions.LazyLoadingEnabled = true;')
    w('        }')
    w('')
    w(f'        public {c}(EntityConnection connection) : base(connection, "{c}")')
    w('        {')
    w('            this.ContextOptions.LazyLoadingEnabled = true;')
    w('        }')
    for e in m['ents']:
        w('')
        w(f'        public ObjectSet<{e.name}> {e.set}')
        w('        {')
        w(f'            get {{ return _{e.set} ?? (_{e.set} = base.CreateObjectSet<{e.name}>("{e.set}")); }}')
        w('        }')
        w(f'        private ObjectSet<{e.name}> _{e.set};')
    for e in m['ents']:
        w('')
        w(f'        public void AddTo{e.set}({e.name} {e.name[0].lower() + e.name[1:]})')
        w('        {')
        w(f'            base.AddObject("{e.set}", {e.name[0].lower() + e.name[1:]});')
        w('        }')
    w('    }')
    for e in m['ents']:
        w('')
        w('    [Serializable()]')
        w('    [DataContractAttribute(IsReference=true)]')
        w(f'    [EdmEntityTypeAttribute(NamespaceName="{ns}", Name="{e.name}")]')
        w(f'    public partial class {e.name} : EntityObject' + (', ITrackable' if e.track else ''))
        w('    {')
        for (n, t, nl) in e.fields:
            clr = SHORT.get(tinfo(t)[0], tinfo(t)[0])
            typ = clr if clr == 'string' or not nl else f'{clr}?'
            iskey = n == e.key
            val = f'StructuralObject.SetValidValue(value, {"true" if nl else "false"})' if clr == 'string' else 'StructuralObject.SetValidValue(value)'
            body = f'ReportPropertyChanging("{n}"); _{n} = {val}; ReportPropertyChanged("{n}");'
            if iskey:
                body = f'if (_{n} != value) {{ {body} }}'
            w(f'        [EdmScalarPropertyAttribute({"EntityKeyProperty=true, " if iskey else ""}IsNullable={"true" if nl else "false"}), DataMemberAttribute()]')
            w(f'        public {typ} {n} {{ get {{ return _{n}; }} set {{ {body} }} }}')
            w(f'        private {typ} _{n};')
        for (prop, a, fr, to, target, many) in e.navs:
            rel = f'{ns}.{a.name}'
            rm = '((IEntityWithRelationships)this).RelationshipManager'
            w('')
            w(f'        [XmlIgnoreAttribute(), SoapIgnoreAttribute(), DataMemberAttribute(), EdmRelationshipNavigationPropertyAttribute("{ns}", "{a.name}", "{to}")]')
            if many:
                w(f'        public EntityCollection<{target}> {prop}')
                w('        {')
                w(f'            get {{ return {rm}.GetRelatedCollection<{target}>("{rel}", "{to}"); }}')
                w(f'            set {{ if ((value != null)) {rm}.InitializeRelatedCollection<{target}>("{rel}", "{to}", value); }}')
                w('        }')
            else:
                w(f'        public {target} {prop}')
                w('        {')
                w(f'            get {{ return {rm}.GetRelatedReference<{target}>("{rel}", "{to}").Value; }}')
                w(f'            set {{ {rm}.GetRelatedReference<{target}>("{rel}", "{to}").Value = value; }}')
                w('        }')
                w('')
                w('        [BrowsableAttribute(false), DataMemberAttribute()]')
                w(f'        public EntityReference<{target}> {prop}Reference')
                w('        {')
                w(f'            get {{ return {rm}.GetRelatedReference<{target}>("{rel}", "{to}"); }}')
                w(f'            set {{ if ((value != null)) {rm}.InitializeRelatedReference<{target}>("{rel}", "{to}", value); }}')
                w('        }')
        if out[-1] == '':
            out.pop()
        w('    }')
    w('}')
    return '\n'.join(out) + '\n'

# ---------------------------------------------------------------- XML
def csdl(m):
    ns, c = m['ns'], m['container']
    o = []; w = o.append
    w('<?xml version="1.0" encoding="utf-8"?>')
    w(f'<Schema Namespace="{ns}" Alias="Self" xmlns:annotation="http://schemas.microsoft.com/ado/2009/02/edm/annotation" xmlns="http://schemas.microsoft.com/ado/2008/09/edm">')
    w(f'  <EntityContainer Name="{c}" annotation:LazyLoadingEnabled="true">')
    for e in m['ents']:
        w(f'    <EntitySet Name="{e.set}" EntityType="{ns}.{e.name}" />')
    for a in m['assocs']:
        pr, dr = roles(a)
        w(f'    <AssociationSet Name="{a.name}" Association="{ns}.{a.name}">')
        w(f'      <End Role="{pr}" EntitySet="{m["E"][a.p].set}" />')
        w(f'      <End Role="{dr}" EntitySet="{m["E"][a.d].set}" />')
        w('    </AssociationSet>')
    w('  </EntityContainer>')
    for e in m['ents']:
        w(f'  <EntityType Name="{e.name}">')
        w(f'    <Key><PropertyRef Name="{e.key}" /></Key>')
        for (n, t, nl) in e.fields:
            ti = tinfo(t)
            sg = ' annotation:StoreGeneratedPattern="Identity"' if n == e.key and e.ident else ''
            w(f'    <Property Name="{n}" Type="{ti[1]}" Nullable="{"true" if nl else "false"}"{ti[2]}{sg} />')
        for (prop, a, fr, to, target, many) in e.navs:
            w(f'    <NavigationProperty Name="{prop}" Relationship="{ns}.{a.name}" FromRole="{fr}" ToRole="{to}" />')
        w('  </EntityType>')
    for a in m['assocs']:
        pr, dr = roles(a)
        w(f'  <Association Name="{a.name}">')
        w(f'    <End Role="{pr}" Type="{ns}.{a.p}" Multiplicity="{"0..1" if fknull(m, a) else "1"}" />')
        w(f'    <End Role="{dr}" Type="{ns}.{a.d}" Multiplicity="*" />')
        w('    <ReferentialConstraint>')
        w(f'      <Principal Role="{pr}"><PropertyRef Name="{m["E"][a.p].key}" /></Principal>')
        w(f'      <Dependent Role="{dr}"><PropertyRef Name="{a.fk}" /></Dependent>')
        w('    </ReferentialConstraint>')
        w('  </Association>')
    w('</Schema>')
    return '\n'.join(o) + '\n'

def ssdl(m):
    ns = m['ns'] + '.Store'
    o = []; w = o.append
    w('<?xml version="1.0" encoding="utf-8"?>')
    w(f'<Schema Namespace="{ns}" Alias="Self" Provider="System.Data.SqlClient" ProviderManifestToken="2008" xmlns:store="http://schemas.microsoft.com/ado/2007/12/edm/EntityStoreSchemaGenerator" xmlns="http://schemas.microsoft.com/ado/2009/02/edm/ssdl">')
    w(f'  <EntityContainer Name="{m["ns"]}StoreContainer">')
    for e in m['ents']:
        w(f'    <EntitySet Name="{e.table}" EntityType="{ns}.{e.table}" store:Type="Tables" Schema="dbo" />')
    for a in m['assocs']:
        pt, dt_ = m['E'][a.p].table, m['E'][a.d].table
        w(f'    <AssociationSet Name="{a.name}" Association="{ns}.{a.name}">')
        w(f'      <End Role="{a.p}" EntitySet="{pt}" />')
        w(f'      <End Role="{a.d}" EntitySet="{dt_}" />')
        w('    </AssociationSet>')
    w('  </EntityContainer>')
    for e in m['ents']:
        w(f'  <EntityType Name="{e.table}">')
        w(f'    <Key><PropertyRef Name="{e.key}" /></Key>')
        for (n, t, nl) in e.fields:
            ti = tinfo(t)
            sg = ' StoreGeneratedPattern="Identity"' if n == e.key and e.ident else ''
            w(f'    <Property Name="{n}" Type="{ti[3]}" Nullable="{"true" if nl else "false"}"{ti[4]}{sg} />')
        w('  </EntityType>')
    for a in m['assocs']:
        pt, dt_ = m['E'][a.p].table, m['E'][a.d].table
        w(f'  <Association Name="{a.name}">')
        w(f'    <End Role="{a.p}" Type="{ns}.{pt}" Multiplicity="{"0..1" if fknull(m, a) else "1"}" />')
        w(f'    <End Role="{a.d}" Type="{ns}.{dt_}" Multiplicity="*" />')
        w('    <ReferentialConstraint>')
        w(f'      <Principal Role="{a.p}"><PropertyRef Name="{m["E"][a.p].key}" /></Principal>')
        w(f'      <Dependent Role="{a.d}"><PropertyRef Name="{a.fk}" /></Dependent>')
        w('    </ReferentialConstraint>')
        w('  </Association>')
    w('</Schema>')
    return '\n'.join(o) + '\n'

def msl(m):
    o = []; w = o.append
    w('<?xml version="1.0" encoding="utf-8"?>')
    w('<Mapping Space="C-S" xmlns="http://schemas.microsoft.com/ado/2008/09/mapping/cs">')
    w(f'  <EntityContainerMapping StorageEntityContainer="{m["ns"]}StoreContainer" CdmEntityContainer="{m["container"]}">')
    for e in m['ents']:
        w(f'    <EntitySetMapping Name="{e.set}">')
        w(f'      <EntityTypeMapping TypeName="{m["ns"]}.{e.name}">')
        w(f'        <MappingFragment StoreEntitySet="{e.table}">')
        for (n, t, nl) in e.fields:
            w(f'          <ScalarProperty Name="{n}" ColumnName="{n}" />')
        w('        </MappingFragment>')
        w('      </EntityTypeMapping>')
        w('    </EntitySetMapping>')
    w('  </EntityContainerMapping>')
    w('</Mapping>')
    return '\n'.join(o) + '\n'

# ---------------------------------------------------------------- SQL
def sql_model(m, done):
    o = []; w = o.append
    for e in m['ents']:
        if e.table in done:
            continue
        done.add(e.table)
        cols = []
        for (n, t, nl) in e.fields:
            pg = tinfo(t)[5]
            if n == e.key:
                cols.append(f'"{n}" {pg}' + (' generated by default as identity' if e.ident else '') + ' primary key')
            else:
                cols.append(f'"{n}" {pg}' + ('' if nl else ' not null'))
        if e.shared:
            w(f'-- {e.table}: shared with the Gambling model (db/20-gambling.sql creates it); adds what this model maps.')
            w(f'create table if not exists dbo."{e.table}" ({cols[0]});')
            adds = []
            for (n, t, nl) in e.fields:
                if n == e.key:
                    continue
                pg = tinfo(t)[5]
                dflt = '' if nl else f' not null default {ZERO.get(pg, "0")}'
                adds.append(f'add column if not exists "{n}" {pg}{dflt}')
            w(f'alter table dbo."{e.table}"\n  ' + ',\n  '.join(adds) + ';')
        else:
            w(f'create table if not exists dbo."{e.table}" (\n  ' + ',\n  '.join(cols) + '\n);')
        w('')
    return o

def fks(m, done):
    o = []
    for a in m['assocs']:
        d, p = m['E'][a.d], m['E'][a.p]
        if d.shared or a.name in done:
            continue
        done.add(a.name)
        o.append(f'alter table dbo."{d.table}" add foreign key ("{a.fk}") references dbo."{p.table}" ("{p.key}");')
    return o

exec(open(os.path.join(os.path.dirname(os.path.abspath(__file__)), 'spec.py')).read())

for m, fname in ((LOTTO, 'Lotto'), (RECHARGE, 'Recharge')):
    d = os.path.join(ROOT, 'src/BrineRia/Model')
    open(os.path.join(d, f'{m["container"]}.Designer.cs'), 'w').write(cs_model(m, fname))
    open(os.path.join(d, f'{fname}.csdl'), 'w').write(csdl(m))
    open(os.path.join(d, f'{fname}.ssdl'), 'w').write(ssdl(m))
    open(os.path.join(d, f'{fname}.msl'), 'w').write(msl(m))

done = set(); fkdone = set()
o = [SQL_HEADER]
o += sql_model(LOTTO, done)
o += sql_model(RECHARGE, done)
o += ['-- Foreign keys of the tables above (shared tables keep the ones db/20-gambling.sql gives them).']
o += fks(LOTTO, fkdone) + fks(RECHARGE, fkdone)
o += ['', SQL_FOOTER]
os.makedirs(os.path.join(ROOT, 'db'), exist_ok=True)
open(os.path.join(ROOT, 'db/30-brineria.sql'), 'w').write('\n'.join(o).rstrip() + '\n')

# ---------------------------------------------------------------- LINQ to SQL
DBT = {'i': ('int', 'Int'), 'b': ('byte', 'TinyInt'), 's': ('short', 'SmallInt'), 'm': ('decimal', 'Money'), 'f': ('double', 'Float'),
       'bit': ('bool', 'Bit'), 'dt': ('System.DateTime', 'DateTime'), 'd': ('System.DateTime', 'Date'), 't': ('System.TimeSpan', 'Time'), 'g': ('System.Guid', 'UniqueIdentifier')}
def gen(cls, ent, doc):
    o = []; w = o.append
    w('#pragma warning disable 1591')
    w('')
    w('namespace Gambling.Models')
    w('{')
    for u in ('System.Data.Linq', 'System.Data.Linq.Mapping', 'System.ComponentModel', 'System'):
        w(f'\tusing {u};')
    w('')
    w('\t/// <summary>')
    w(f'\t/// {doc}')
    w('\t/// </summary>')
    w(f'\t[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.{ent.table}")]')
    w(f'\tpublic class {cls} : INotifyPropertyChanging, INotifyPropertyChanged')
    w('\t{')
    w('\t\t')
    w('\t\tprivate static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);')
    props = []
    for (n, t, nl) in ent.fields:
        if t[0] in 'vn' and t not in DBT:
            clr, db = 'string', ('VarChar' if t[0] == 'v' else 'NVarChar') + f'({t[1:]})'
        else:
            clr, db = DBT[t]
            if nl:
                clr = f'System.Nullable<{clr}>'
        props.append((n, clr, db, nl))
        w('\t\t')
        w(f'\t\tprivate {clr} _{n};')
    w('\t\t')
    w(f'\t\tpublic {cls}()')
    w('\t\t{')
    w('\t\t}')
    for (n, clr, db, nl) in props:
        w('\t\t')
        if n == ent.key:
            attr = f'Storage="_{n}", AutoSync=AutoSync.OnInsert, DbType="{db} NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true'
        else:
            attr = f'Storage="_{n}", DbType="{db}{"" if nl else " NOT NULL"}"' + (', CanBeNull=false' if clr == 'string' and not nl else '')
        w(f'\t\t[global::System.Data.Linq.Mapping.ColumnAttribute({attr})]')
        w(f'\t\tpublic {clr} {n}')
        w('\t\t{')
        w('\t\t\tget')
        w('\t\t\t{')
        w(f'\t\t\t\treturn this._{n};')
        w('\t\t\t}')
        w('\t\t\tset')
        w('\t\t\t{')
        w(f'\t\t\t\tif ((this._{n} != value))')
        w('\t\t\t\t{')
        w('\t\t\t\t\tthis.SendPropertyChanging();')
        w(f'\t\t\t\t\tthis._{n} = value;')
        w(f'\t\t\t\t\tthis.SendPropertyChanged("{n}");')
        w('\t\t\t\t}')
        w('\t\t\t}')
        w('\t\t}')
    w('\t\t')
    w('\t\tpublic event PropertyChangingEventHandler PropertyChanging;')
    w('\t\t')
    w('\t\tpublic event PropertyChangedEventHandler PropertyChanged;')
    w('\t\t')
    w('\t\tprotected virtual void SendPropertyChanging()')
    w('\t\t{')
    w('\t\t\tif ((this.PropertyChanging != null))')
    w('\t\t\t{')
    w('\t\t\t\tthis.PropertyChanging(this, emptyChangingEventArgs);')
    w('\t\t\t}')
    w('\t\t}')
    w('\t\t')
    w('\t\tprotected virtual void SendPropertyChanged(string propertyName)')
    w('\t\t{')
    w('\t\t\tif ((this.PropertyChanged != null))')
    w('\t\t\t{')
    w('\t\t\t\tthis.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));')
    w('\t\t\t}')
    w('\t\t}')
    w('\t}')
    w('}')
    open(os.path.join(ROOT, f'src/Models/{cls}.cs'), 'w').write('\n'.join(o) + '\n')
gen('LotLotto', LOTTO['E']['Lottery'], 'A lottery (draw) of the LotLottos table; the EF entity BrineRia.Model.Lottery maps the same table.')
gen('LotResult', LOTTO['E']['Result'], 'A draw result of the LotResults table: the prizes of a lottery on a date, space separated. The EF entity BrineRia.Model.Result maps the same table.')
