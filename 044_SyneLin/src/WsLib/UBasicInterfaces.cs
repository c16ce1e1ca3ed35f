using System;

namespace SyneLin.WsLib
{
    /// <summary>
    /// Интерфейс объектов, поддерживающих проверку, что объект пуст
    /// </summary>
    public interface IEmpty
    {
        /// <summary>
        /// Возвращает true. Если все свойства объекта пусты
        /// </summary>
        bool IsEmpty();
        /// <summary>
        /// Установить все свойства в состояние Empty
        /// </summary>
        void SetEmpty();
    }
    /// <summary>
    /// Members start at 1, so default(OptimizedPropertyType), which is 0, matches no named member;
    /// code reading an unset field gets an unnamed value.
    /// </summary>
    public enum OptimizedPropertyType
    {
        /// <summary>
        /// Explicit numbers fix each member's value, so reordering or inserting members keeps
        /// stored or serialized values stable.
        /// </summary>
        Integer=1,
        Double = 2,
        Boolean =3
    }

    /// <summary>
    /// Тип значения
    /// </summary>
    public enum TypeValue
    {
        /// <summary>
        /// Группа
        /// </summary>
        Groupe,
        /// <summary>
        /// Строковый тип
        /// </summary>
        String,
        /// <summary>
        /// Целочисленный тип
        /// </summary>
        Int,
        /// <summary>
        /// Тип данных double или число с плавающей точкой
        /// </summary>
        Double,
        /// <summary>
        /// Логический тип
        /// </summary>
        Bool,
        /// <summary>
        /// Тип перечисления
        /// </summary>
        Enum,
        /// <summary>
        /// Объектный тип
        /// </summary>
        Object,
        /// <summary>
        /// Формула
        /// </summary>
        Expression,
        /// <summary>
        /// Служебный тип переключатели
        /// </summary>
        EnumRadioButtons
    }
}
