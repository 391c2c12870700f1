/*
 * Default filter control for DTO records: it supplies no filter expression until a derived filter
 * overrides GetFilterExpression.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Rocket.Core;
using Rocket.Core.Common;

namespace Rocket.Windows.Framework
{
    public class BaseDataFilter<D>:RocketBaseData, IFormDataFilter<D> where D:class 
    {
        public BaseDataFilter()
        {
            
        }
        public virtual  Expression<Func<D,bool>> GetFilterExpression()
        {
            return null;
        }
    }
}
