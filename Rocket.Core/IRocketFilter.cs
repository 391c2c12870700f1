/*
 * Viewer that also supplies a filter predicate as an expression over D.
 */
using System;
using System.Linq.Expressions;
using Rocket.Core.Common;

namespace Rocket.Core
{
    public interface IRocketFilter<B, D> : IRocketViewer<B> where D : class
    {
        Expression<Func<D, bool>> GetFilterExpression();
    }
}
