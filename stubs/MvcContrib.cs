// Stand-in for MvcContrib.FluentHtml: only IViewModelContainer<T> and IdFor, which this program calls.
using System;
using System.Linq.Expressions;

namespace MvcContrib.FluentHtml
{
    public interface IViewModelContainer<T> where T : class
    {
        T ViewModel { get; }
        string HtmlNamePrefix { get; set; }
    }

    public static class ViewModelContainerExtensions
    {
        /// <summary>
        /// The element id FluentHtml gives the member: its path with '.' turned into '_'.
        /// </summary>
        public static string IdFor<T>(this IViewModelContainer<T> view, Expression<Func<T, object>> expression) where T : class
        {
            Expression body = expression.Body;
            if (body is UnaryExpression)
            {
                body = ((UnaryExpression)body).Operand;
            }
            string path = body.ToString();
            int dot = path.IndexOf('.');
            path = dot >= 0 ? path.Substring(dot + 1) : path;
            if (!string.IsNullOrEmpty(view.HtmlNamePrefix))
            {
                path = view.HtmlNamePrefix + "." + path;
            }
            return path.Replace('.', '_').Replace('[', '_').Replace(']', '_');
        }
    }
}
