/*
 * Plain employee record holding name parts, initials, job title and a three-valued gender.
 */
namespace BelvaVio.Preconf.Entities
{

    public enum Gender
    {
        /// <summary>
        /// As the first member, Unknown is the default Gender of a new Employee.
        /// </summary>
        Unknown,
        Female,
        Male
    }
    public class Employee
    {
        public string No { get; set; }
        public string FirstName { get; set; }
        public string MiddleName { get; set; }
        public string LastName { get; set; }
        public string Initials { get; set; }
        public string JobTitle { get; set; }
        public Gender Gender { get; set; }
    }
}
