/*
 * Joins two predicates with AndAlso into one lambda by rewriting both bodies onto the first
 * predicate's parameter, giving a single expression tree with no nested invocation.
 */
using System;
using System.Linq.Expressions;

namespace velrora.pro.api.Extensions
{
    public static class ExpressionExtensions
    {
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1,
                                                          Expression<Func<T, bool>> expr2)
        {
            var param = expr1.Parameters[0];

            var visitor = new ReplaceExpressionVisitor(param, expr2.Parameters[0]);
            var body1 = visitor.Visit(expr1.Body);
            var body2 = visitor.Visit(expr2.Body);

            var combined = Expression.AndAlso(body1, body2);

            return Expression.Lambda<Func<T, bool>>(combined, param);
        }
    }

    public class ReplaceExpressionVisitor : ExpressionVisitor
    {
        private readonly Expression _expression;
        private readonly ParameterExpression _parameter;

        public ReplaceExpressionVisitor(Expression expression, ParameterExpression parameter)
        {
            _expression = expression;
            _parameter = parameter;
        }

        /// <summary>
        /// Only the given parameter is replaced; those of lambdas nested in either body stay.
        /// </summary>
        protected override Expression VisitParameter(ParameterExpression node)
        {
            return node == _parameter ? _expression : node;
        }
    }
}
