/*
 * Boots the share module's mappings on their own, sends a fully filled table DTO with its three
 * nested lists through the object mapper to the entity type and back, and requires that the round
 * trip loses nothing. A second mapping, of the list-query input, checks that fields left unset
 * arrive with their defaults. No web host or database is involved, only the ABP bootstrapper and
 * the mapper it provides.
 */
using System.Collections.Generic;
using Abp;
using Abp.Dependency;
using Abp.ObjectMapping;
using Mirero.Saas;
using Mirero.Saas.Application.Share;
using Mirero.Saas.Application.Share.WeltenexDbTables;
using Mirero.SaasCore.Share.WeltenexDbTables;
using Xunit;

namespace BackEnd.Tests
{
    public class SchemaMappingTests
    {
        [Fact]
        public void Share_module_maps_db_table_to_do_and_back_with_every_value()
        {
            // Giving the bootstrapper a new IocManager keeps these registrations out of ABP's
            // static IocManager.Instance, which the web fixture resolves from. The using
            // declaration disposes the bootstrapper and its modules when the test ends.
            using var bootstrapper = AbpBootstrapper.Create<SaasApplicationShareModule>(o => o.IocManager = new IocManager());
            // Initialize has to run before Resolve, because the mapper can only be resolved once
            // the modules are initialized.
            bootstrapper.Initialize();
            var mapper = bootstrapper.IocManager.Resolve<IObjectMapper>();
            var dto = new WeltenexDbTableDto
            {
                Id = 7, DbTable = "T_Order", DbTableName = "Order", KeyColumn = "Id", KeyColumnType = "int", TableInfoId = 3, Describe = "orders",
                TableColumnEntry = new List<WeltenexDbTableColumnDto>
                {
                    new WeltenexDbTableColumnDto { Id = 1, FId = 7, Column = "Id", ColumnName = "No", ColumnType = "int", IsPrimaryKey = true, DefaultValue = "0", Describe = "key" },
                    new WeltenexDbTableColumnDto { Id = 2, FId = 7, Column = "CustomerId", ColumnName = "Customer", ColumnType = "int", IsMayNull = true }
                },
                TableFKeyEntry = new List<WeltenexDbTableFKeyDto>
                {
                    new WeltenexDbTableFKeyDto { Id = 4, FId = 7, FKeySourceTableName = "T_Customer", FKeySourceTableAlias = "Customer", FColumnName = "CustomerId", FColumnAlias = "Customer", FColumnId = 2, FKeySourceTableColumnName = "Id", FKeSourceTableColumnAlias = "CustomerNo", FKeyColumnId = 9, Describe = "fk" }
                },
                FKeyRelationEntry = new List<WeltenexDbTableFKeyRelationDto>
                {
                    new WeltenexDbTableFKeyRelationDto { Id = 5, FId = 7, RColumnSourceTableName = "T_Customer", RColumnSourceTableAlias = "Customer", FColumnName = "CustomerId", FColumnAlias = "Customer", FKeyId = 4, RColumnName = "Name", RColumnAlias = "CustomerName", RColumnId = 10, RColumnSourceTableColumnName = "Name", RColumnSourceTableColumnAlias = "Name", RKeyColumnId = 11 }
                }
            };

            var entity = mapper.Map<WeltenexDbTableDo>(dto);
            // These two checks confirm that the nested foreign-key and relation lists reached the
            // entity with their values.
            Assert.Equal("CustomerNo", entity.TableFKeyEntry[0].FKeSourceTableColumnAlias);
            Assert.Equal("CustomerName", entity.FKeyRelationEntry[0].RColumnAlias);
            var back = mapper.Map<WeltenexDbTableDto>(entity);

            // Comparing the JSON text compares every public property, with nested lists included
            // and kept in order, without relying on Equals of the DTO classes. A property dropped
            // in either direction shows up as a difference.
            Assert.Equal(System.Text.Json.JsonSerializer.Serialize(dto), System.Text.Json.JsonSerializer.Serialize(back));
            var input = mapper.Map<WeltenexDbTableGetListInputDo>(new WeltenexDbTableGetListInputDto { DbTableName = "Order", DbTableAlias = "O", DbTableInfo = 2, Describe = "d", pageNumber = 3 });
            // itemsPerPage, sortingProperty and ascending were never set on the input, so 10, "Id"
            // and false are the defaults the mapping must keep.
            Assert.Equal(("Order", "O", 2, "d", 3, 10, "Id", false),
                (input.DbTableName, input.DbTableAlias, input.DbTableInfo, input.Describe, input.pageNumber, input.itemsPerPage, input.sortingProperty, input.ascending));
        }
    }
}
