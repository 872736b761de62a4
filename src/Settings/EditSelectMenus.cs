using System.Collections.Generic;

namespace Dradevio.Consoles.Domains.Extenders.Settings.EditSelectMenuDomainExtenderSettings
{
    /// <summary>
    /// EditSelectMenu.xml: the four pick lists as last saved.
    /// </summary>
    public class EditSelectMenus
    {
        public OperatorList OperatorList { get; set; } = new OperatorList();
        public DepartmentList DepartmentList { get; set; } = new DepartmentList();
        public LocationList LocationList { get; set; } = new LocationList();
        public ExamRoomList ExamRoomList { get; set; } = new ExamRoomList();
    }

    /// <summary>
    /// Operator list
    /// </summary>
    public class OperatorList
    {
        public List<Operator> OperatorItemList { get; set; } = new List<Operator>();
    }

    /// <summary>
    /// Department list
    /// </summary>
    public class DepartmentList
    {
        public List<Department> DepartmentItemList { get; set; } = new List<Department>();
    }

    /// <summary>
    /// Location list
    /// </summary>
    public class LocationList
    {
        public List<Location> LocationItemList { get; set; } = new List<Location>();
    }

    /// <summary>
    /// Exam room list
    /// </summary>
    public class ExamRoomList
    {
        public List<ExamRoom> ExamRoomItemList { get; set; } = new List<ExamRoom>();
    }

    /// <summary>
    /// Operator entry
    /// </summary>
    public class Operator
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Department entry
    /// </summary>
    public class Department
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Location entry
    /// </summary>
    public class Location
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>
    /// Exam room entry
    /// </summary>
    public class ExamRoom
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }
}
