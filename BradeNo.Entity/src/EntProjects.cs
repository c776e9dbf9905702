/*
 * Defines lookup value types for projects, each built on EntFieldEntity from an id and a
 * description. Stages and project types keep fixed static instances; their GetAll builds a list of
 * those instances in a set order, and GetOne searches that list by ID. Platforms, languages,
 * translations and databases carry only the id and description. Features add a name and a status,
 * and history changes add a date and a version string.
 */
using System;
using System.Collections.Generic;

namespace BradeNo.Entity
{
    public class EntProjectFeatures : EntFieldEntity
    {
        public EntProjectFeatures(Int32 Id, String description) : base(Id, description) { }
        public String Name { get; set; }
        public EntStatus.FieldStatus Status { get; set; }
    }
    public class EntProjectStages : EntFieldEntity
    {
        /// <summary>
        /// Ids run from 1 to 8 in the same order that GetAll lists the stages. The descriptions are
        /// Portuguese display text.
        /// </summary>
        public static EntProjectStages Starting = new EntProjectStages(1, "Inicial");
        public static EntProjectStages Planning = new EntProjectStages(2, "Em Planejamento");
        public static EntProjectStages Prototyping = new EntProjectStages(3, "Em Protótipo");
        public static EntProjectStages Developing = new EntProjectStages(4, "Em Desenvolvimento");
        public static EntProjectStages Testing = new EntProjectStages(5, "Em Teste");
        public static EntProjectStages Stabilizing = new EntProjectStages(6, "Estabilizando");
        public static EntProjectStages Beta = new EntProjectStages(7, "Versão Beta");
        public static EntProjectStages Final = new EntProjectStages(8, "Versão Final");
        public EntProjectStages(Int32 id, String description) : base(id, description) { }
        public EntProjectStages() { }

        /// <summary>
        /// A new list is built on each call, so callers can add or remove items without changing
        /// the fixed set. The items are the shared static instances, though, so editing one changes
        /// it everywhere.
        /// </summary>
        public static List<EntProjectStages> GetAll()
        {
            return new List<EntProjectStages>()
            {
                Starting,
                Planning,
                Prototyping,
                Developing,
                Testing,
                Stabilizing,
                Beta,
                Final
            };
        }
        /// <summary>
        /// GetOne(3) returns Prototyping. For an id with no stage, such as 0 or 9, List.Find
        /// returns null, so callers must check the result.
        /// </summary>
        public static EntProjectStages GetOne(int id)
        {
            return GetAll().Find(x => x.ID == id);
        }
    }
    public class EntProjectPlataforms : EntFieldEntity
    {
        public EntProjectPlataforms(Int32 id, String description) : base(id, description) { }
        public EntProjectPlataforms() { }
    }
    public class EntProjectTypes : EntFieldEntity
    {
        public EntProjectTypes(Int32 id, String description) : base(id, description) { }
        public EntProjectTypes() { }

        /// <summary>
        /// Ids run from 1 to 5, and GetOne resolves stored ids against them. Renumbering one
        /// changes which type an existing id maps to.
        /// </summary>
        public static EntProjectTypes Desktop = new EntProjectTypes(1, "Desktop/Client Application");
        public static EntProjectTypes Web = new EntProjectTypes(2, "Web Application");
        public static EntProjectTypes Service = new EntProjectTypes(3, "Service Application");
        public static EntProjectTypes Console = new EntProjectTypes(4, "Console Application");
        public static EntProjectTypes Library = new EntProjectTypes(5, "Library - DLL");

        public static List<EntProjectTypes> GetAll() 
        {
            return new List<EntProjectTypes>()
            { 
                Desktop,
                Web,
                Service,
                Console,
                Library
            };
        }
        /// <summary>
        /// Works like the stage lookup and returns null for any id outside 1 to 5.
        /// </summary>
        public static EntProjectTypes GetOne(int id)
        {
            return GetAll().Find(x => x.ID == id);
        }
    }
    public class EntProjectLanguage : EntFieldEntity
    {
        public EntProjectLanguage(Int32 id, String description) : base(id, description) { }
        public EntProjectLanguage() { }
    }
    public class EntProjectTranslation : EntFieldEntity
    {
        public EntProjectTranslation(Int32 id, String description) : base(id, description) { }
        public EntProjectTranslation() { }
    }
    public class EntProjectDataBase : EntFieldEntity
    {
        public EntProjectDataBase(Int32 id, String description) : base(id, description) { }
        public EntProjectDataBase() { }
    }
    public class EntProjectHistoryChanges : EntFieldEntity
    {
        public EntProjectHistoryChanges(Int32 id, String description) : base(id, description) { }
        public DateTime Date { get; set; }
        public String CurrentVersion { get; set; }
    }
}
