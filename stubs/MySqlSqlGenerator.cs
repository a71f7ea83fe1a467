// Stand-in for the SQL generator of the EF6 provider for MySQL/MariaDB: turns the query, insert and update
// command trees that this application's repositories produce into MySQL text. Every relational node becomes
// one SELECT whose columns are the flattened paths of its element type (Extent1_Name).
using System;
using System.Collections.Generic;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.Entity.Core.Metadata.Edm;
using System.Globalization;
using System.Linq;
using MySql.Data.MySqlClient;

namespace MySql.Data.Entity
{
    class MySqlSqlGenerator
    {
        static readonly Dictionary<DbExpressionKind, string> Operators = new Dictionary<DbExpressionKind, string> {
            { DbExpressionKind.Equals, " = " }, { DbExpressionKind.NotEquals, " <> " }, { DbExpressionKind.LessThan, " < " },
            { DbExpressionKind.GreaterThan, " > " }, { DbExpressionKind.LessThanOrEquals, " <= " }, { DbExpressionKind.GreaterThanOrEquals, " >= " } };
        MySqlCommand cmd;
        int limits;

        public MySqlSqlGenerator(MySqlCommand cmd)
        {
            this.cmd = cmd;
        }

        public string Generate(DbCommandTree tree)
        {
            var query = tree as DbQueryCommandTree;
            if (query != null) return Sql(query.Query);
            var target = ((DbModificationCommandTree)tree).Target;
            string table = Table(((DbScanExpression)target.Expression).Target), alias = Q(target.VariableName);
            var insert = tree as DbInsertCommandTree;
            if (insert != null)
            {
                var sets = insert.SetClauses.Cast<DbSetClause>();
                string sql = "INSERT INTO " + table + " (" + string.Join(", ", sets.Select(s => Column(s.Property)))
                    + ") VALUES (" + string.Join(", ", sets.Select(s => Sql(s.Value))) + ")";
                if (insert.Returning == null) return sql;
                string key = Q(((EntityType)target.VariableType.EdmType).KeyMembers[0].Name);
                return sql + "; SELECT " + Select(insert.Returning) + " FROM " + table + " AS " + alias
                    + " WHERE row_count() > 0 AND " + alias + "." + key + " = last_insert_id()";
            }
            // A delete tree fails this cast with InvalidCastException, and an update's Returning
            // clause is never written, while the real generator emits DELETE statements and reads
            // back server-generated values after updates.
            var update = (DbUpdateCommandTree)tree;
            return "UPDATE " + table + " AS " + alias + " SET "
                + string.Join(", ", update.SetClauses.Cast<DbSetClause>().Select(s => Column(s.Property) + " = " + Sql(s.Value)))
                + " WHERE " + Sql(update.Predicate);
        }

        string Sql(DbExpression e)
        {
            switch (e)
            {
                case DbScanExpression s: return "SELECT * FROM " + Table(s.Target);
                case DbFilterExpression f: return "SELECT * FROM " + From(f.Input) + " WHERE " + Sql(f.Predicate);
                case DbProjectExpression p: return "SELECT " + Select(p.Projection) + " FROM " + From(p.Input);
                case DbLimitExpression l: return "SELECT * FROM (" + Sql(l.Argument) + ") AS " + Q("Limit" + ++limits) + " LIMIT " + Sql(l.Limit);
                case DbJoinExpression j:
                    return "SELECT " + string.Join(", ", new[] { j.Left, j.Right }.SelectMany(b => Columns(b.VariableType.EdmType, "")
                            .Select(c => Q(b.VariableName) + "." + Q(c) + " AS " + Q(Name(b.VariableName, c)))))
                        + " FROM " + From(j.Left) + (j.ExpressionKind == DbExpressionKind.InnerJoin ? " INNER JOIN " : " LEFT OUTER JOIN ")
                        + From(j.Right) + " ON " + Sql(j.JoinCondition);
                case DbPropertyExpression p: return Reference(p.Instance, p.Property.Name);
                case DbParameterReferenceExpression p: return "@" + p.ParameterName;
                case DbNullExpression n: return "NULL";
                case DbConstantExpression c:
                    if (!(c.Value is string || c.Value is DateTime)) return Convert.ToString(c.Value, CultureInfo.InvariantCulture);
                    string name = "c" + cmd.Parameters.Count;
                    cmd.Parameters.AddWithValue(name, c.Value);
                    return "@" + name;
                case DbComparisonExpression c: return "(" + Sql(c.Left) + Operators[c.ExpressionKind] + Sql(c.Right) + ")";
                case DbAndExpression a: return "(" + Sql(a.Left) + " AND " + Sql(a.Right) + ")";
                case DbOrExpression o: return "(" + Sql(o.Left) + " OR " + Sql(o.Right) + ")";
                case DbNotExpression n: return "(NOT " + Sql(n.Argument) + ")";
                case DbIsNullExpression i: return "(" + Sql(i.Argument) + " IS NULL)";
            }
            // Any expression kind not handled above, such as function calls, arithmetic, casts or
            // LIKE, throws here, while the real generator translates them.
            throw new NotSupportedException(e.ExpressionKind.ToString());
        }

        string From(DbExpressionBinding b)
        {
            return "(" + Sql(b.Expression) + ") AS " + Q(b.VariableName);
        }

        string Select(DbExpression e)
        {
            var instance = e as DbNewInstanceExpression;
            var row = e.ResultType.EdmType as RowType;
            if (instance == null || row == null) return Select(e, "");
            return string.Join(", ", instance.Arguments.Select((a, i) => Select(a, row.Properties[i].Name)));
        }

        string Select(DbExpression e, string alias)
        {
            if (!(e.ResultType.EdmType is StructuralType)) return Sql(e) + " AS " + Q(alias);
            return string.Join(", ", Columns(e.ResultType.EdmType, "").Select(c => Reference(e, c) + " AS " + Q(Name(alias, c))));
        }

        string Reference(DbExpression e, string column)
        {
            var p = e as DbPropertyExpression;
            if (p != null) return Reference(p.Instance, Name(p.Property.Name, column));
            return Q(((DbVariableReferenceExpression)e).VariableName) + "." + Q(column);
        }

        static IEnumerable<string> Columns(EdmType type, string prefix)
        {
            var s = type as StructuralType;
            if (s == null) return new[] { prefix };
            return s.Members.OfType<EdmProperty>().SelectMany(m => Columns(m.TypeUsage.EdmType, Name(prefix, m.Name)));
        }

        static string Column(DbExpression property)
        {
            return Q(((DbPropertyExpression)property).Property.Name);
        }

        static string Table(EntitySetBase set)
        {
            return Q(((EntitySet)set).Table ?? set.Name);
        }

        static string Name(string prefix, string name)
        {
            return prefix == "" ? name : prefix + "_" + name;
        }

        static string Q(string name)
        {
            return "`" + name + "`";
        }
    }
}
