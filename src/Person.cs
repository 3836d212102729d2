/*
 * Row type for the SQLite Person table; the database assigns ID on insert.
 */
using SQLite;

namespace StressAppTest
{
    public class Person
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }

        public string Name { get; set; }

        public string Email { get; set; }

        public int Age { get; set; }

        public string City { get; set; }
    }
}
