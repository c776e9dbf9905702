/*
 * Plain data classes for a project catalogue, with no behaviour beyond storing values. EntProject
 * gathers a project's text, dates, status, stage, type and five lists: developers, translations,
 * platforms, languages and databases. EntProjectTemplate carries the same stage, type and lists,
 * except developers. None of the list properties is initialized, so each stays null until
 * assigned. The other classes stand alone here: downloads, screenshots, licenses, users and a
 * generic id/description pair.
 */
using System;
using System.Collections.Generic;

namespace BradeNo.Entity
{
    /// <summary>
    /// Generic id/description pair; the empty constructor leaves ID at 0 and Description null.
    /// </summary>
    public class EntFieldEntity
    {
        public EntFieldEntity() { }
        public EntFieldEntity(Int32 id, String description)
        {
            ID = id;
            Description = description;
        }
        public Int32 ID { get; set; }
        public String Description { get; set; }
    }
    public class EntStatus
    {
        /// <summary>
        /// Stored as its number (T11_STATUS, T12_STATUS, T13_STATUS).
        /// </summary>
        public enum FieldStatus { Ativo, Desativo }
        /// <summary>
        /// Stored as its number (T01_STATUS).
        /// </summary>
        public enum ProjectStatus { }
    }
    /// <summary>
    /// Dates have no initializer, so an unset CreationDate or UpdateDate equals DateTime.MinValue.
    /// </summary>
    public class EntProject
    {
        public Int32 ID { get; set; }
        public String Name { get; set; }
        public String Description { get; set; }
        public DateTime CreationDate { get; set; }
        public DateTime UpdateDate { get; set; }
        public EntStatus.ProjectStatus Status { get; set; }
        public String Version { get; set; }
        public String Author { get; set; }
        public String UrlLogo { get; set; }
        public String SourceForgePage { get; set; }
        public String Credits { get; set; }
        public String SupportDescription { get; set; }
        public EntProjectStages Stage { get; set; }
        public EntProjectTypes TypeProject { get; set; }
        public List<EntProjectDeveloper> Developers { get; set; }
        public List<EntProjectTranslation> Translations { get; set; }
        public List<EntProjectPlataforms> Plataforms { get; set; }
        public List<EntProjectLanguage> Languages { get; set; }
        public List<EntProjectDataBase> DataBases { get; set; }
    }
    /// <summary>
    /// The only constructor takes all three values and the setters are private, so a developer
    /// entry cannot be changed once built.
    /// </summary>
    public class EntProjectDeveloper
    {
        public EntProjectDeveloper(Int32 id, String name, String ocupation)
        {
            ID = id;
            Name = name;
            Ocupation = ocupation;
        }
        public Int32 ID { get; private set; }
        public String Name { get; private set; }
        public String Ocupation { get; private set; }
    }
    /// <summary>
    /// Size is plain text, so any unit written with the number is kept as given.
    /// </summary>
    public class EntProjectDownload
    {
        public Int32 ID { get; set; }
        public String Description { get; set; }
        public Boolean LocalLink { get; set; }
        public EntStatus.FieldStatus Status { get; set; }
        public String Url { get; set; }
        public String Size { get; set; }
        public String FileName { get; set; }
    }
    /// <summary>
    /// Keyed by Codigo where the other classes use ID; holds both a full image URL and a small one.
    /// </summary>
    public class EntProjectScreenshot
    {
        public Int32 Codigo { get; set; }
        public String Description { get; set; }
        public EntStatus.FieldStatus Status { get; set; }
        public String UrlImage { get; set; }
        public String UrlSmallImage { get; set; }
    }
    public class EntProjectLicense
    {
        public Int32 ID { get; set; }
        public String Name { get; set; }
        public String Content { get; set; }
        public String UrlDownload { get; set; }
    }
    /// <summary>
    /// Keyed by TemplateId; its four lists match EntProject's, except that templates hold no
    /// developers.
    /// </summary>
    public class EntProjectTemplate
    {
        public Int32 TemplateId { get; set; }
        public String TemplateName { get; set; }
        public String Author { get; set; }
        public DateTime CreationDate { get; set; }
        public EntProjectStages Stage { get; set; }
        public EntProjectTypes TypeProject { get; set; }
        public List<EntProjectDataBase> DataBases { get; set; }
        public List<EntProjectLanguage> Languages { get; set; }
        public List<EntProjectPlataforms> Plataforms { get; set; }
        public List<EntProjectTranslation> Translations { get; set; }
    }
    public class EntUser
    {
        public Int32 ID { get; set; }
        public String UserName { get; set; }
    }
}
