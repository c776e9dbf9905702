using System;
using System.Collections.Generic;
using BradeNo.Entity;
using BradeNo.Persistance;

namespace BradeNo.Process
{
    /// <summary>
    ///     Processamento das listas do projeto.
    /// <remarks>
    ///     Data: 07/04/2009 
    ///     
    ///     v. 1.0
    /// </remarks>
    /// </summary>
    public class ProcLists
    {
        /// <summary>
        ///     Método que busca todas as bases de dados do sistema.
        /// </summary>
        /// <returns>Lista de bases de dados.</returns>
        public List<EntProjectDataBase> GetDataBaseList()
        {
            // Every method in this class builds a fresh PerLists and hands the call to it, so no
            // state is kept between calls. The only logic added here is the insert-or-update
            // choice in the Save methods.
            PerLists data = new PerLists();
            return data.GetDataBaseList();
        }

        /// <summary>
        ///     Método que busca todos os desenvolvedores do
        ///     sistema.
        /// </summary>
        /// <returns>Lista de desenvolvedores.</returns>
        public List<EntProjectDeveloper> GetDeveloperList()
        {
            PerLists data = new PerLists();
            return data.GetDeveloperList();
        }

        /// <summary>
        ///     Método que busca todas as linguagens do projeto.
        /// </summary>
        /// <returns>Lista de linguagens.</returns>
        public List<EntProjectLanguage> GetLanguageList()
        {
            PerLists data = new PerLists();
            return data.GetLanguageList();
        }

        /// <summary>
        ///     Método que busca todas as plataformas do projeto.
        /// </summary>
        /// <returns>Lista de plataformas.</returns>
        public List<EntProjectPlataforms> GetPlataformList()
        {
            PerLists data = new PerLists();
            return data.GetPlataformList();
        }

        /// <summary>
        ///     Método que busca todos os estágios dos projetos.
        /// </summary>
        /// <returns>Lista de estágios.</returns>
        public List<EntProjectStages> GetStageList()
        {
            PerLists data = new PerLists();
            return data.GetStageList();
        }

        /// <summary>
        ///     Método que busca todos as traduções do projeto.
        /// </summary>
        /// <returns>Lista de traduções.</returns>
        public List<EntProjectTranslation> GetTranslationList()
        {
            PerLists data = new PerLists();
            return data.GetTranslationList();
        }

        /// <summary>
        ///     Método que busca todos os tipos de projeto.
        /// </summary>
        /// <returns>Lista com tipos de projeto.</returns>
        public List<EntProjectTypes> GetProjecTypeList()
        {
            PerLists data = new PerLists();
            return data.GetProjecTypeList();
        }

        #region DataBase

        /// <summary>
        ///     Método que busca um tipo de banco de dados pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idDataBase">Identificador do banco de dados.</param>
        /// <returns>Entidade de banco de dados do projeto.</returns>
        public EntProjectDataBase GetDataBase(int idDataBase)
        {
            // The id is passed through unchecked; what an unknown id returns is decided by
            // PerLists.
            PerLists data = new PerLists();
            return data.GetDataBase(idDataBase);
        }

        /// <summary>
        ///     Método que deleta um banco de dados pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idDataBase">Identificador do banco de dados.</param>
        public void DeleteDataBase(int idDataBase)
        {
            // The id is not checked for existence before PerLists is asked to delete it.
            PerLists data = new PerLists();
            data.DeleteDataBase(idDataBase);
        }
     
        /// <summary>
        ///     Método que salva um banco de dados
        /// </summary>
        /// <param name="dataBase">Base de dados.</param>
        public void SaveDataBase(EntProjectDataBase dataBase)
        {
            PerLists data = new PerLists();
            // An ID of Int32.MinValue or 0 marks a record that was never stored, so it is
            // inserted. Any other value, negative ones included, goes to UpdateDataBase. A null
            // dataBase throws NullReferenceException here before PerLists is called.
            if (dataBase.ID == Int32.MinValue || 
                dataBase.ID == 0)
            {
                data.SaveDataBase(dataBase);
            }
            else
            {
                data.UpdateDataBase(dataBase);
            }
        }

        #endregion DataBase

        #region Developer

        /// <summary>
        ///     Método que busca um tipo de desenvolvedor pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idDeveloper">Identificador do desenvolvedor.</param>
        public EntProjectDeveloper GetDeveloper(int idDeveloper)
        {
            PerLists data = new PerLists();
            return data.GetDeveloper(idDeveloper);
        }

        /// <summary>
        ///     Método que deleta um desenvolvedor pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idDeveloper">Identificador do desenvolvedor.</param>
        public void DeleteDeveloper(int idDeveloper)
        {
            PerLists data = new PerLists();
            data.DeleteDeveloper(idDeveloper);
        }

        /// <summary>
        ///     Método que salva um desenvolvedor
        /// </summary>
        /// <param name="developer">Entidade de desenvolvedor.</param>
        public void SaveDeveloper(EntProjectDeveloper developer)
        {
            PerLists data = new PerLists();
            // Same rule as SaveDataBase: an ID of Int32.MinValue or 0 means insert, and every
            // other ID means update of the existing developer.
            if (developer.ID == Int32.MinValue ||
                developer.ID == 0)
            {
                data.SaveDeveloper(developer);
            }
            else
            {
                data.UpdateDeveloper(developer);
            }
        }

        #endregion Developer

        #region Language

        /// <summary>
        ///     Método que busca um tipo de linguagem pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idLanguage">Identificador do linguagem.</param>
        public EntProjectLanguage GetLanguage(int idLanguage)
        {
            PerLists data = new PerLists();
            return data.GetLanguage(idLanguage);
        }

        /// <summary>
        ///     Método que deleta uma linguagem pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idLanguage">Identificador da linguagem.</param>
        public void DeleteLanguage(int idLanguage)
        {
            PerLists data = new PerLists();
            data.DeleteLanguage(idLanguage);
        }

        /// <summary>
        ///     Método que salva uma linguagem
        /// </summary>
        /// <param name="language">Linguagem para ser salva.</param>
        public void SaveLanguage(EntProjectLanguage language)
        {
            PerLists data = new PerLists();
            // An ID of Int32.MinValue or 0 sends the language to SaveLanguage as a new row. Any
            // other ID updates the existing language.
            if (language.ID == Int32.MinValue ||
                language.ID == 0)
            {
                data.SaveLanguage(language);
            }
            else
            {
                data.UpdateLanguage(language);
            }
        }

        #endregion Language

        #region Plataforms

        /// <summary>
        ///     Método que busca uma plataforma pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idPlataforms">Identificador da plataforma.</param>
        public EntProjectPlataforms GetPlataforms(int idPlataforms)
        {
            PerLists data = new PerLists();
            return data.GetPlataforms(idPlataforms);
        }

        /// <summary>
        ///     Método que deleta uma plataforma pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idPlataforms">Identificador da plataforma.</param>
        public void DeletePlataforms(int idPlataforms)
        {
            PerLists data = new PerLists();
            data.DeletePlataforms(idPlataforms);
        }

        /// <summary>
        ///     Método que salva uma plataforma
        /// </summary>
        /// <param name="plataform">Plataforma.</param>
        public void SavePlataforms(EntProjectPlataforms plataform)
        {
            PerLists data = new PerLists();
            // The insert-or-update choice depends only on ID: Int32.MinValue or 0 inserts, and
            // anything else updates.
            if (plataform.ID == Int32.MinValue ||
                plataform.ID == 0)
            {
                data.SavePlataforms(plataform);
            }
            else
            {
                data.UpdatePlataforms(plataform);
            }
        }

        #endregion Plataforms

        #region Translation

        /// <summary>
        ///     Método que busca uma tradução pelo seu identificador.
        /// </summary>
        /// <param name="idTranslation">Identificador das traduções.</param>
        public EntProjectTranslation GetTranslation(int idTranslation)
        {
            PerLists data = new PerLists();
            return data.GetTranslation(idTranslation);
        }

        /// <summary>
        ///     Método que deleta uma tradução pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idTranslation">Identificador da tradução.</param>
        public void DeleteTranslation(int idTranslation)
        {
            PerLists data = new PerLists();
            data.DeleteTranslation(idTranslation);
        }

        /// <summary>
        ///     Método que salva uma tradução.
        /// </summary>
        /// <param name="translation">Tradução</param>
        public void SaveTranslation(EntProjectTranslation translation)
        {
            PerLists data = new PerLists();
            // A translation whose ID is Int32.MinValue or 0 is inserted. Otherwise
            // UpdateTranslation is expected to find an existing row with that ID.
            if (translation.ID == Int32.MinValue ||
                translation.ID == 0)
            {
                data.SaveTranslation(translation);
            }
            else
            {
                data.UpdateTranslation(translation);
            }
        }

        #endregion Translation

        #region ProjectTypes

        /// <summary>
        ///     Método que busca um tipo de projeto pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idProjectTypes">Identificador do tipo de projeto.</param>
        public EntProjectTypes GetProjectTypes(int idProjectTypes)
        {
            PerLists data = new PerLists();
            return data.GetProjectTypes(idProjectTypes);
        }

        /// <summary>
        ///     Método que deleta um tipo de projeto pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idProjectTypes">Identificador do tipo de projeto.</param>
        public void DeleteProjectTypes(int idProjectTypes)
        {
            PerLists data = new PerLists();
            data.DeleteProjectTypes(idProjectTypes);
        }

        /// <summary>
        ///     Método que salva um tipo de projeto
        /// </summary>
        /// <param name="projectType">Tipo de Projeto.</param>
        public void SaveProjectTypes(EntProjectTypes projectType)
        {
            PerLists data = new PerLists();
            // The same ID test picks insert or update for project types. Both sentinel values,
            // Int32.MinValue and 0, are treated as unsaved.
            if (projectType.ID == Int32.MinValue ||
                projectType.ID == 0)
            {
                data.SaveProjectTypes(projectType);
            }
            else
            {
                data.UpdateProjectTypes(projectType);
            }
        }

        #endregion ProjectTypes

        #region ProjectStages

        /// <summary>
        ///     Método que busca o estágio pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idProjectStages">Identificador do estágio</param>
        public EntProjectStages GetProjectStages(int idProjectStages)
        {
            PerLists data = new PerLists();
            return data.GetProjectStages(idProjectStages);
        }

        /// <summary>
        ///     Método que deleta um estágio pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idProjectStages">Identificador do estágio.</param>
        public void DeleteProjectStages(int idProjectStages)
        {
            PerLists data = new PerLists();
            data.DeleteProjectStages(idProjectStages);
        }

        /// <summary>
        ///     Método que salva um estágio de projeto.
        /// </summary>
        /// <param name="stage">Estágio do projeto.</param>
        public void SaveProjectStages(EntProjectStages stage)
        {
            PerLists data = new PerLists();
            // A stage with ID Int32.MinValue or 0 is inserted, and any other ID is updated in
            // place.
            if (stage.ID == Int32.MinValue ||
                stage.ID == 0)
            {
                data.SaveProjectStages(stage);
            }
            else
            {
                data.UpdateProjectStages(stage);
            }
        }

        #endregion ProjectStages
    }
}
