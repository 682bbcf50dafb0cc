/*
 * Keeps a person's name, age and birthday, and signals the end of work through the WorkEnd event.
 * Work blocks the calling thread for two seconds, then raises WorkEnd with this person as sender,
 * so handlers can cast sender back to Person.
 */
using System;

namespace podii
{
    class Person
    {
        string name;
        int age;
        DateTime birthday;
        public Person(string name, int age, DateTime birthday) 
        { 
        this.Name = name;
        this.Age = age;
        this.Birthday = birthday;
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int Age 
        {
            get { return age; }
            set { age = value; }
        }
        public DateTime Birthday 
        {
            get { return birthday; }
            set { birthday = value; }
        }
        public event EventHandler WorkEnd;

        public void Work()
        {
            // With no subscribers this check fails, so Work returns at once without the two-second
            // pause.
            if (WorkEnd != null)
            {
                System.Threading.Thread.Sleep(2000);
                WorkEnd(this, EventArgs.Empty); // инициируем событие
            }
}
    }
}
