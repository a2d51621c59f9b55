/*
 * Builds boolean lambda expressions over T that can be joined step by step, so a filter can be
 * assembled from optional conditions and passed on as an expression tree rather than a compiled
 * delegate. True and False give starting predicates whose body is a constant. And and Or join two
 * predicates into a new lambda over the first one's parameter.
 */
namespace Solvotia.Prometheus.Infrastructure.Interface.BusinessEntities
{
    using System;
    using System.Linq;
    using System.Linq.Expressions;

    /// <summary>
    /// PredicateBuilder
    /// </summary>
    public static class PredicateBuilder
    {
        /// <summary>
        /// True
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static Expression<Func<T, bool>> True<T>()
        {
            // The body never uses this parameter, but the lambda needs it to have the Func<T,
            // bool> shape.
            ParameterExpression f = Expression.Parameter(typeof(T), "f");
            
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(true, typeof(bool)), f);
        }

        /// <summary>
        /// False
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static Expression<Func<T, bool>> False<T>()
        {
            ParameterExpression f = Expression.Parameter(typeof(T), "f");
            
            return Expression.Lambda<Func<T, bool>>(Expression.Constant(false, typeof(bool)), f);
        }

        /// <summary>
        /// Or
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expr1"></param>
        /// <param name="expr2"></param>
        /// <returns></returns>
        public static Expression<Func<T, bool>> Or<T>(this Expression<Func<T, bool>> expr1, 
            Expression<Func<T, bool>> expr2)
        {
            // expr2 keeps its own parameter; instead of rewriting its body, it is invoked with
            // expr1's parameter, so both sides see the same argument in the combined lambda.
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            
            // OrElse short-circuits, so expr2 is skipped for items where expr1 is true; starting
            // from False<T>() and adding p gives false || p, which behaves as p.
            return Expression.Lambda<Func<T, bool>>(Expression.OrElse(expr1.Body, invokedExpr), expr1.Parameters);
        }

        /// <summary>
        /// And
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="expr1"></param>
        /// <param name="expr2"></param>
        /// <returns></returns>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> expr1, 
            Expression<Func<T, bool>> expr2)
        {
            var invokedExpr = Expression.Invoke(expr2, expr1.Parameters.Cast<Expression>());
            
            // AndAlso skips expr2 when expr1 is false; starting from True<T>() makes the first And
            // behave as its condition alone.
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(expr1.Body, invokedExpr), expr1.Parameters);
        }
    }
}
