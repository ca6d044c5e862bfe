namespace Configurer.CommonObjects.Interfaces
{
    /// <summary>
    /// Интерфейс описывающий спецификацию на проверку значения
    /// </summary>
    public interface ISpecification<in T>
    {
        /// <summary>
        /// Метод проверяющий значения
        /// </summary>
        bool IsSatisfied(T entity);
    }
}
