using System.Data;

namespace Obiadek43
{
    /// <summary>
    /// Wiersz tabeli typowanej: odczyt kolumny jak w wygenerowanych DataSetach
    /// (DBNull daje StrongTypingException, sprawdzenie przez Is…Null).
    /// </summary>
    public abstract class WierszTypowany : DataRow
    {
        protected WierszTypowany(DataRowBuilder builder) : base(builder) { }

        protected T Pole<T>(string kolumna)
        {
            object o = this[kolumna];
            if (o is System.DBNull)
                throw new StrongTypingException("Wartość kolumny '" + kolumna + "' w tabeli '" + Table.TableName + "' jest DBNull.", null);
            return (T)o;
        }
    }
}
