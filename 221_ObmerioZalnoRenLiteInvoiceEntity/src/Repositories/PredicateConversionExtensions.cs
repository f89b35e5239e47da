using System.Linq.Expressions;

namespace Obmerio.ZalnoRen.Lite.Invoice.EntityFrameworkCore.Repositories;

/// <summary>
/// Carries a predicate written over one type onto another type whose members have the same names
/// (an invoice filter onto the stock transaction headers it is stored in).
/// </summary>
internal static class PredicateConversionExtensions
{
    public static Expression<Func<TTarget, bool>> Convert<TTarget, TSource>(this Expression<Func<TSource, bool>> predicate)
    {
        var target = Expression.Parameter(typeof(TTarget), predicate.Parameters[0].Name);
        return Expression.Lambda<Func<TTarget, bool>>(new Rebinder(predicate.Parameters[0], target).Visit(predicate.Body), target);
    }

    private sealed class Rebinder(ParameterExpression source, ParameterExpression target) : ExpressionVisitor
    {
        protected override Expression VisitMember(MemberExpression node) => node.Expression == source
            ? Expression.PropertyOrField(target, node.Member.Name)
            : base.VisitMember(node);

        protected override Expression VisitParameter(ParameterExpression node) => node == source ? target : node;
    }
}
