/*
 * Property bags that describe a database table, its columns, its foreign keys and their relations,
 * plus the input for a paged list query. They hold no logic.
 */
using System.Collections.Generic;

namespace Mirero.SaasCore.Share.WeltenexDbTables
{
    /// <summary>
    /// Domain side of WeltenexDbTableDto, member for member, so the module maps them by name.
    /// </summary>
    public class WeltenexDbTableDo
    {
        public int Id { get; set; }
        public string DbTable { get; set; }
        public string DbTableName { get; set; }
        public string KeyColumn { get; set; }
        public string KeyColumnType { get; set; }
        public int TableInfoId { get; set; }
        public string Describe { get; set; }
        /// <summary>
        /// The three child lists have no initializer, so they stay null until a caller assigns
        /// them.
        /// </summary>
        public List<WeltenexDbTableColumnDo> TableColumnEntry { get; set; }
        public List<WeltenexDbTableFKeyDo> TableFKeyEntry { get; set; }
        public List<WeltenexDbTableFKeyRelationDo> FKeyRelationEntry { get; set; }
    }

    public class WeltenexDbTableColumnDo
    {
        public int Id { get; set; }
        public int FId { get; set; }
        public string Column { get; set; }
        public string ColumnName { get; set; }
        public string ColumnType { get; set; }
        public bool IsMayNull { get; set; }
        public bool IsPrimaryKey { get; set; }
        public string DefaultValue { get; set; }
        public string Describe { get; set; }
    }

    public class WeltenexDbTableFKeyDo
    {
        public int Id { get; set; }
        public int FId { get; set; }
        public string FKeySourceTableName { get; set; }
        public string FKeySourceTableAlias { get; set; }
        public string FColumnName { get; set; }
        public string FColumnAlias { get; set; }
        public int FColumnId { get; set; }
        public string FKeySourceTableColumnName { get; set; }
        /// <summary>
        /// This property is spelled FKeSourceTableColumnAlias, so any counterpart matched by name
        /// must use that exact spelling.
        /// </summary>
        public string FKeSourceTableColumnAlias { get; set; }
        public int FKeyColumnId { get; set; }
        public string Describe { get; set; }
    }

    /// <summary>
    /// Holds the same kind of name and alias pairs as the foreign key class, extended with
    /// R-prefixed column fields and their source table.
    /// </summary>
    public class WeltenexDbTableFKeyRelationDo
    {
        public int Id { get; set; }
        public int FId { get; set; }
        public string RColumnSourceTableName { get; set; }
        public string RColumnSourceTableAlias { get; set; }
        public string FColumnName { get; set; }
        public string FColumnAlias { get; set; }
        public int FKeyId { get; set; }
        public string RColumnName { get; set; }
        public string RColumnAlias { get; set; }
        public int RColumnId { get; set; }
        public string RColumnSourceTableColumnName { get; set; }
        public string RColumnSourceTableColumnAlias { get; set; }
        public int RKeyColumnId { get; set; }
    }

    /// <summary>
    /// The filter fields come first, then the paging and sorting members.
    /// </summary>
    public class WeltenexDbTableGetListInputDo
    {
        public string DbTableName { get; set; }
        public string DbTableAlias { get; set; }
        public int DbTableInfo { get; set; }
        public string Describe { get; set; }
        /// <summary>
        /// The paging and sorting members use lower camel case, and serializers and name-based
        /// mappers see these exact names. Renaming them changes the field names a client must send.
        /// </summary>
        public int pageNumber { get; set; }
        public int itemsPerPage { get; set; }
        public string sortingProperty { get; set; }
        public bool ascending { get; set; }
    }
}
