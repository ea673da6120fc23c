using System;
using System.Linq.Expressions;

namespace velrora.pro.api.Extensions
{
	public class ReplaceExpressionVisitor : ExpressionVisitor
	{
		private readonly Expression _expression;

		public ReplaceExpressionVisitor(Expression expression)
		{
			_expression = expression;
		}

		protected override Expression VisitParameter(ParameterExpression node)
		{
			return _expression;
		}
	}

	public static class ExpressionExtensions
	{
		public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1, Expression<Func<T, bool>> expr2)
		{
			var parameter = expr1.Parameters[0];
			var visitor = new ReplaceExpressionVisitor(parameter);
			var left = visitor.Visit(expr1.Body);
			var right = visitor.Visit(expr2.Body);
			return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left, right), parameter);
		}
	}
}
