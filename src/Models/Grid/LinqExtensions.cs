/*
 * Turns grid search and sort settings into LINQ expression trees, so the query provider can
 * translate them rather than filtering in memory. FilterAndSortBy is the entry point: when
 * searching, it either chains one Where per rule (AND) or combines every rule through WhereOr;
 * when not searching, it applies an optional starting filter; in every case it ends by sorting
 * with the string-based OrderBy. The filters and OrderBy resolve dotted property paths against a
 * fresh parameter, and the filters convert each search value to the property's type before
 * comparing. Paginate slices a page, and BuildContainsExpression builds an equality-per-value
 * predicate for a set of values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using BrineRia.Model.Grid;
using BrineRia.Model;

namespace Gambling.Models.Grid
{
    public static class LinqExtensions
    {
        /// <summary>
        /// One condition for WhereOr: a dotted property path, the raw search value and the parsed
        /// comparison.
        /// </summary>
        public struct SearchCriteria
        {
            public string Column;
            public object Value;
            public WhereOperation Operation;
        }

        /// <summary>
        /// Builds p =&gt; sel(p) == v1 Or sel(p) == v2 ...; for Values {1, 2} the body is (sel ==
        /// 1) Or (sel == 2). Null arguments throw ArgumentNullException.
        /// </summary>
        public static Expression<Func<TElement, bool>> BuildContainsExpression<TElement, TValue>(
        Expression<Func<TElement, TValue>> ValueSelector, IEnumerable<TValue> Values)
        {
            if (null == ValueSelector)
            {
                throw new ArgumentNullException("ValueSelector");
            }

            if (null == Values)
            {
                throw new ArgumentNullException("Values");
            }

            // The selector's own parameter becomes the result's parameter because the selector
            // body already refers to it.
            ParameterExpression p = ValueSelector.Parameters.Single();

            // p => valueSelector(p) == values[0] || valueSelector(p) == ...
            if (!Values.Any())
            {
                // No values means nothing matches, not everything.
                return E => false;
            }
            else
            {

                // The constant is typed as TValue so that Equal compares operands of matching
                // type.
                var equals = Values.Select(Value => (Expression)Expression.Equal(ValueSelector.Body, Expression.Constant(Value, typeof(TValue))));
                // Expression.Or on boolean operands is a logical OR that evaluates both sides.
                var body = equals.Aggregate<Expression>((Accumulate, Equal) => Expression.Or(Accumulate, Equal));
                return Expression.Lambda<Func<TElement, bool>>(body, p);
            }
        }

        public static IQueryable<T> FilterAndSortBy<T>(this IQueryable<T> Query, GridSettings Grid, Expression<Func<T, bool>> InitialSearchFilter)
        {
            // The starting filter applies only when the grid is not searching. Otherwise the rules
            // replace it.
            if (Grid.IsSearch)
            {
                // Only the exact text "AND" chains the rules; any other group operation ORs them
                // all together.
                if (Grid.Where.groupOp == "AND")
                {
                    foreach (var Rule in Grid.Where.rules)
                    {
                        // Each rule's op text is parsed through StringEnum into a WhereOperation
                        // and passed to the string-based Where in this class, so each rule narrows
                        // the query further.
                        Query = Query.Where(Rule.field, Rule.data, (WhereOperation)StringEnum.Parse(typeof(WhereOperation), Rule.op));
                    }
                }
                else
                {
                    var Criterias = Grid.Where.rules.Select(Rule => new SearchCriteria
                        {
                            Column = Rule.field,
                            Operation = (WhereOperation)StringEnum.Parse(typeof(WhereOperation), Rule.op),
                            Value = Rule.data
                        }).ToArray();

                    Query = Query.WhereOr(Criterias);
                }
            }
            else if (InitialSearchFilter != null)
            {
                Query = Query.Where(InitialSearchFilter);
            }

            // Sorting always runs last, on the filtered query.
            return Query.OrderBy(Grid.SortColumn, Grid.SortOrder);
        }

        public static IQueryable<T> Paginate<T>(this IQueryable<T> Query, int PageIndex, int PageSize)
        {
            // PageIndex is 1-based: page 3 with size 10 skips 20 rows and takes 10.
            return Query.Skip( ( PageIndex - 1 ) * PageSize ).Take( PageSize );
        }

        public static IQueryable<T> OrderBy<T>(this IQueryable<T> Query, string SortColumn, string direction)
        {
            string MethodName;
            // The direction is compared without case to "asc". Any other text sorts descending.
            if (direction.ToLower() == "asc")
                MethodName = "OrderBy";
            else
                MethodName = "OrderByDescending";

            ParameterExpression Param = Expression.Parameter(Query.ElementType, "p");
            MemberExpression MemberAccess = null;

            // Walks a dotted path one property at a time, starting from the parameter:
            // "Customer.Name" becomes p.Customer.Name.
            foreach (var Property in SortColumn.Split('.'))
                MemberAccess = Expression.Property(MemberAccess ?? (Param as Expression), Property);

            LambdaExpression LambdaParameterExpression = Expression.Lambda(MemberAccess, Param);
            // Queryable.OrderBy takes the element type and the key type as type arguments. The key
            // type is the type of the last property in the path, and the lambda is quoted so the
            // provider receives it as an expression tree.
            MethodCallExpression OrderByCallExpression = Expression.Call(
                                                    typeof(Queryable),
                                                    MethodName,
                                                    new Type[] { Query.ElementType, MemberAccess.Type },
                                                    Query.Expression,
                                                    Expression.Quote(LambdaParameterExpression));
            return Query.Provider.CreateQuery<T>(OrderByCallExpression);
        }

        /// <summary>
        /// ORs every usable criterion into one Where. Criteria with an empty column, or with an
        /// operation not in the switch, are skipped; if none remain, the query comes back
        /// unchanged.
        /// </summary>
        public static IQueryable<T> WhereOr<T>(this IQueryable<T> Query, SearchCriteria[] Criterias)
        {
            if (Criterias.Count() == 0)
            {
                return Query;
            }

            Expression WhereClause = null;

            ParameterExpression Param = Expression.Parameter(Query.ElementType, "p");
            foreach (SearchCriteria Criteria in Criterias)
            {
                if (!string.IsNullOrEmpty(Criteria.Column))
                {

                    MemberExpression MemberAccess = null;
                    foreach (var Property in Criteria.Column.Split('.'))
                        MemberAccess = Expression.Property(MemberAccess ?? (Param as Expression), Property);

                    // Converts the raw value to the property's type, so a text "5" becomes an
                    // Int32 for an int property before the comparison is built.
                    var ConstantExpression = Expression.Constant(Convert.ChangeType(Criteria.Value, MemberAccess.Type));
                    Expression MethodExpression = null;

                    switch (Criteria.Operation)
                    {
                        case WhereOperation.Equal:
                            MethodExpression = Expression.Equal(MemberAccess, ConstantExpression);
                            break;
                        case WhereOperation.NotEqual:
                            MethodExpression = Expression.NotEqual(MemberAccess, ConstantExpression);
                            break;
                        case WhereOperation.Greater:
                            MethodExpression = Expression.GreaterThan(MemberAccess, ConstantExpression);
                            break;
                        case WhereOperation.GreaterOrEqual:
                            MethodExpression = Expression.GreaterThanOrEqual(MemberAccess, ConstantExpression);
                            break;
                        case WhereOperation.Less:
                            MethodExpression = Expression.LessThan(MemberAccess, ConstantExpression);
                            break;
                        case WhereOperation.LessEqual:
                            MethodExpression = Expression.LessThanOrEqual(MemberAccess, ConstantExpression);
                            break;
                        case WhereOperation.Contains:
                            // Contains calls string.Contains on the property with the unconverted
                            // value, so it needs a string property.
                            MethodExpression = Expression.Call(MemberAccess, typeof(string).GetMethod("Contains"), Expression.Constant(Criteria.Value));
                            break;
                        default:
                            // Inside the foreach, continue moves on to the next criterion without
                            // adding a term.
                            continue;
                    }
                    // The first usable term starts the clause, and each later term is ORed onto
                    // it.
                    WhereClause = WhereClause != null ? Expression.Or(WhereClause, MethodExpression) : MethodExpression;
                }
            }

            if (WhereClause == null)
            {
                return Query;
            }

            var whereExpression = Expression.Lambda(WhereClause, Param);

            // Where has a single type argument, the element type. Building the call as an
            // expression keeps the filter translatable by the provider.
            MethodCallExpression ResultExpression = Expression.Call(typeof(Queryable), "Where",
                                          new Type[] { Query.ElementType },
                                          Query.Expression,
                                          whereExpression);
            return Query.Provider.CreateQuery<T>(ResultExpression);
        }

        /// <summary>
        /// Adds one condition to the query; an empty column returns the query unchanged. It
        /// resolves paths and converts values the same way WhereOr does.
        /// </summary>
        public static IQueryable<T> Where<T>(this IQueryable<T> query, string column, object value, WhereOperation operation)
        {
            if (string.IsNullOrEmpty(column))
            {
                return query;
            }

            var param = Expression.Parameter(query.ElementType, "p");

            MemberExpression memberAccess = null;
            foreach (var property in column.Split('.'))
                memberAccess = Expression.Property(memberAccess ?? (param as Expression), property);

            // The value is converted to the property's type. Contains below instead uses the raw
            // value, which must be a string.
            var constantExpression = Expression.Constant(Convert.ChangeType(value, memberAccess.Type));

            LambdaExpression lambda = null;
            switch (operation)
            {
                case WhereOperation.Equal:
                    lambda = Expression.Lambda(Expression.Equal(memberAccess, constantExpression), param);
                    break;
                case WhereOperation.NotEqual:
                    lambda = Expression.Lambda(Expression.NotEqual(memberAccess, constantExpression), param);

                    break;
                case WhereOperation.Greater:
                    lambda = Expression.Lambda(Expression.GreaterThan(memberAccess, constantExpression), param);
                    break;
                case WhereOperation.GreaterOrEqual:
                    lambda = Expression.Lambda(Expression.GreaterThanOrEqual(memberAccess, constantExpression), param);
                    break;
                case WhereOperation.Less:
                    lambda = Expression.Lambda(Expression.LessThan(memberAccess, constantExpression), param);
                    break;
                case WhereOperation.LessEqual:
                    lambda = Expression.Lambda(Expression.LessThanOrEqual(memberAccess, constantExpression), param);
                    break;
                case WhereOperation.Contains:
                    lambda = Expression.Lambda(Expression.Call(memberAccess, typeof(string).GetMethod("Contains"), Expression.Constant(value)), param);
                    break;
            }
            MethodCallExpression resultExpression = Expression.Call(typeof(Queryable), "Where",
                                              new Type[] { query.ElementType },
                                              query.Expression,
                                              lambda);
            return query.Provider.CreateQuery<T>(resultExpression);
        }

    }
}
