using System.Collections.Generic;
using Abp.Application.Services.Dto;
using Abp.AutoMapper;

namespace Mirero.Saas.Application.Share.WeltenexDbTables
{
    /// <summary>
    /// WeltenexDbTableDto
    /// 模式库表Dto
    /// </summary>
    public class WeltenexDbTableDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// DbTable
        /// </summary>
        public string DbTable { get; set; }
        /// <summary>
        /// DbTableName
        /// </summary>
        public string DbTableName { get; set; }
        /// <summary>
        /// KeyColumn
        /// </summary>
        public string KeyColumn { get; set; }
        /// <summary>
        /// KeyColumnType
        /// </summary>
        public string KeyColumnType { get; set; }
        /// <summary>
        /// TableInfoId
        /// </summary>
        public int TableInfoId { get; set; }
        /// <summary>
        /// Describe
        /// </summary>
        public string Describe { get; set; }
        /// <summary>
        /// TableColumnEntry
        /// </summary>
        public List<WeltenexDbTableColumnDto> TableColumnEntry { get; set; }
        /// <summary>
        /// TableFKeyEntry
        /// </summary>
        public List<WeltenexDbTableFKeyDto> TableFKeyEntry { get; set; }
        /// <summary>
        /// FKeyRelationEntry
        /// </summary>
        public List<WeltenexDbTableFKeyRelationDto> FKeyRelationEntry { get; set; }
    }

    /// <summary>
    /// WeltenexDbTableColumnDto
    /// 模式数据表列Dto
    /// </summary>
    public class WeltenexDbTableColumnDto
    {
        /// <summary>
        /// Id
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// FId
        /// </summary>
        public int FId { get; set; }
        /// <summary>
        /// Column
        /// </summary>
        public string Column { get; set; }
        /// <summary>
        /// ColumnName
        /// </summary>
        public string ColumnName { get; set; }
        /// <summary>
        /// ColumnType
        /// </summary>
        public string ColumnType { get; set; }
        /// <summary>
        /// IsMayNull
        /// </summary>
        public bool IsMayNull { get; set; }
        /// <summary>
        /// IsPrimaryKey
        /// </summary>
        public bool IsPrimaryKey { get; set; }
        /// <summary>
        /// DefaultValue
        /// </summary>
        public string DefaultValue { get; set; }
        /// <summary>
        /// Describe
        /// </summary>
        public string Describe { get; set; }
    }

	/// <summary>
	/// WeltenexDbTableFKeyDto
	/// 模式库表外键Dto
	/// </summary>
	public class WeltenexDbTableFKeyDto
    {
		/// <summary>
		/// 系统编号
		/// </summary>
		public int Id { get; set; }

		/// <summary>
		///外键表编号
		/// </summary>
		public int FId { get; set; }

		#region 来源数据库表列

		/// <summary>
		///源表表名
		/// </summary>
		public virtual string FKeySourceTableName { get; set; }

		/// <summary>
		/// This alias sits next to FKeySourceTableName. WeltenexDbTableFKeyRelationDto pairs its
		/// own source table the same way, as RColumnSourceTableName and RColumnSourceTableAlias.
		/// </summary>
		public virtual string FKeySourceTableAlias { get; set; }

		/// <summary>
		///外键列名
		/// </summary>
		public virtual string FColumnName { get; set; }

		/// <summary>
		/// This alias goes with FColumnName. WeltenexDbTableFKeyRelationDto has FColumnName and
		/// FColumnAlias under the same names, so a name-based mapping such as AutoMapper's default
		/// would copy both across.
		/// </summary>
		public virtual string FColumnAlias { get; set; }

		/// <summary>
		/// Numeric reference for the column in FColumnName. It is a non-nullable int, so it reads
		/// as 0 when a request leaves it out, and an omitted value cannot be told apart from 0.
		/// </summary>
		public virtual int FColumnId { get; set; }

		/// <summary>
		///源表外键列
		/// </summary>
		public virtual string FKeySourceTableColumnName { get; set; }

		/// <summary>
		/// This alias goes with FKeySourceTableColumnName. Keep the property name exactly as
		/// written. JSON binding and name-based mapping match on it, so a rename changes the
		/// serialized contract and leaves the value unset.
		/// </summary>
		public virtual string FKeSourceTableColumnAlias { get; set; }
		/// <summary>
		/// Numeric reference for the source-table column in FKeySourceTableColumnName, the
		/// counterpart of FColumnId on the other side of the key. It is also 0 when left out.
		/// </summary>
		public virtual int FKeyColumnId { get; set; }

		#endregion

        /// <summary>
        ///备注
        /// </summary>
        public virtual string Describe { get; set; }

    }

    /// <summary>
    /// WeltenexDbTableFKeyRelationDto
    /// 模式库表外键关联Dto
    /// </summary>
    public class WeltenexDbTableFKeyRelationDto
    {
        /// <summary>
        /// 系统编号
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        ///外键表编号
        /// </summary>
        public virtual int FId { get; set; }

        #region 关联外键表数据库表列

        /// <summary>
        ///关联外键表源表名
        /// </summary>
        public virtual string RColumnSourceTableName { get; set; }

        /// <summary>
        ///关联外键表源表名别名
        /// </summary>
        public virtual string RColumnSourceTableAlias { get; set; }

        /// <summary>
        ///关联表外键外键列名
        /// </summary>
        public virtual string FColumnName { get; set; }

        /// <summary>
        ///关联表外键外键列名别名
        /// </summary>
        public virtual string FColumnAlias { get; set; }
        /// <summary>
        ///关联表外键列编号
        /// </summary>
        public virtual int FKeyId { get; set; }

        /// <summary>
        ///(关联表)外键表的关联列名（一般为非关键列）
        /// </summary>
        public virtual string RColumnName { get; set; }

        /// <summary>
        ///(关联表)外键表的关联列名别名（一般为非关键列）
        /// </summary>
        public virtual string RColumnAlias { get; set; }

        /// <summary>
        ///(关联表)外键表的关联列编号
        /// </summary>
        public virtual int RColumnId { get; set; }

        /// <summary>
        ///(关联表)外键表源表名
        /// </summary>
        public virtual string RColumnSourceTableColumnName { get; set; }
        /// <summary>
        ///(关联表)外键表源表列名别名
        /// </summary>
        public virtual string RColumnSourceTableColumnAlias { get; set; }

        /// <summary>
        ///(关联表)外键表源表列编号
        /// </summary>
        public virtual int RKeyColumnId { get; set; }

        #endregion
    }
}
