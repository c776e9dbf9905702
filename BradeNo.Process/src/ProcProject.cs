using System;
using System.Collections.Generic;
using BradeNo.Entity;
using BradeNo.Persistance;

namespace BradeNo.Process
{
    /// <summary>
    ///     Processamento dos projetos.
    /// <remarks>
    ///     Data: 07/04/2009 
    ///     
    ///     v. 1.0
    /// </remarks>
    /// </summary>
    public class ProcProject
    {
        /// <summary>
        ///     Método que busca todos os projetos registrados
        ///     de acordo com o filtro.
        /// </summary>
        /// <param name="filter">Filtro para busca.</param>
        /// <returns>Lista de projetos</returns>
        public List<EntProject> GetProjects(EntProject filter)
        {
            PerProject data = new PerProject();
            return data.GetProjects(filter);
        }

        /// <summary>
        ///     Obtem inforamções sobre um projeto específico.
        /// </summary>
        /// <param name="idProject">Projeto solicitado.</param>
        public EntProject GetProjectInformation(int idProject)
        {
            PerProject data = new PerProject();
            return data.GetProjectInformation(idProject);         
        }

        /// <summary>
        ///     Método que traz todos os downloads do sistema
        ///     para o projeto solicitado.
        /// </summary>
        /// <returns>Lista com os downloads.</returns>
        public List<EntProjectDownload> GetProjectDownloadList(int idProject)
        {
            PerProject data = new PerProject();
            return data.GetProjectDownloadList(idProject);
        }

        /// <summary>
        ///     Método que traz todas as telas do sistema
        ///     para o projeto solicitado.
        /// </summary>
        /// <returns>Lista com as imagens.</returns>
        public List<EntProjectScreenshot> GetProjectScreenshots(int idProject)
        {
            PerProject data = new PerProject();
            return data.GetProjectScreenshots(idProject);
        }

        /// <summary>
        ///     Método que traz todas as funcionalidades do sistema
        ///     para o projeto solicitado.
        /// </summary>
        /// <returns>Lista com as funcionalidades.</returns>
        public List<EntProjectFeatures> GetProjectFeatures(int idProject)
        {
            PerProject data = new PerProject();
            return data.GetProjectFeatures(idProject);
        }

        /// <summary>
        ///     Método que traz todas as alterações do sistema
        ///     para o projeto solicitado.
        /// </summary>
        /// <returns>Lista com as alterações.</returns>
        public List<EntProjectHistoryChanges> GetProjectHistoryChanges(int idProject)
        {
            PerProject data = new PerProject();
            return data.GetProjectHistoryChanges(idProject);
        }

        /// <summary>
        ///     Método que traz todos os tipos de licenças do sistema
        ///     para o projeto solicitado.
        /// </summary>
        /// <returns>Lista com os tipos de licença.</returns>
        public List<EntProjectLicense> GetProjectLicenses(int idProject)
        {
            PerProject data = new PerProject();
            return data.GetProjectLicenses(idProject);
        }

        /// <summary>
        ///     Método que salvar um projeto e todas as suas listas
        ///     inferiores.
        /// </summary>
        /// <param name="project">Projeto que deseja salvar.</param>
        public void SaveProject(EntProject project)
        {
            PerProject data = new PerProject();
            // On insert, the ID returned by data.SaveProject is written back before
            // SaveProjectLists runs, because each link row is saved with the project. On update,
            // the link lists are replaced: every database, developer, language, platform and
            // translation link is deleted and then rewritten from the entity. A null or empty list
            // therefore leaves the project with no links of that kind.
            if (project.ID == Int32.MinValue ||
                project.ID == 0)
            {
                project.ID = data.SaveProject(project);                
                SaveProjectLists(project);
            }
            else
            {
                // UpdateDate is set only on this path, with the server's local time.
                project.UpdateDate = DateTime.Now;
                data.UpdateProject(project);
                data.DeleteAllProjectDataBase(project.ID);
                data.DeleteAllProjectDeveloper(project.ID);
                data.DeleteAllProjectLanguage(project.ID);
                data.DeleteAllProjectPlataform(project.ID);
                data.DeleteAllProjectTranslation(project.ID);
                SaveProjectLists(project);
            }            
        }

        /// <summary>
        ///     Método que salva todas as listas inferiores do projeto.
        /// </summary>
        private void SaveProjectLists(EntProject project)
        {
            // This uses its own PerProject instance rather than the one in SaveProject. Lists that
            // are null or empty are skipped.
            PerProject data = new PerProject();

            if (project != null)
            {
                if (project.DataBases != null && 
                    project.DataBases.Count > 0)
                {
                    project.DataBases.ForEach(dataBase =>
                    {
                        data.SaveProjectDataBase(project, dataBase);
                    });
                }

                if (project.Developers != null && 
                    project.Developers.Count > 0)
                {
                    project.Developers.ForEach(developer =>
                    {
                        data.SaveProjectDeveloper(project, developer);
                    });
                }

                if (project.Languages != null && 
                    project.Languages.Count > 0)
                {
                    project.Languages.ForEach(language =>
                    {
                        data.SaveProjectLanguage(project, language);
                    });
                }

                if (project.Plataforms != null && 
                    project.Plataforms.Count > 0)
                {
                    project.Plataforms.ForEach(plataform =>
                    {
                        data.SaveProjectPlataform(project, plataform);
                    });
                }

                if (project.Translations != null && 
                    project.Translations.Count > 0)
                {
                    project.Translations.ForEach(translation =>
                    {
                        data.SaveProjectTranslation(project, translation);
                    });
                }
            }
        }

        /// <summary>
        ///     Método que deleta um projeto pelo seu 
        ///     identificador.
        /// </summary>
        /// <param name="idProject">Identificador do projeto.</param>
        public void DeleteProject(int idProject)
        {
            PerProject data = new PerProject();
            // Only the project row and its five link lists are removed here. Downloads,
            // screenshots, features, history changes and licenses are not touched.
            data.DeleteProject(idProject);
            data.DeleteAllProjectDataBase(idProject);
            data.DeleteAllProjectDeveloper(idProject);
            data.DeleteAllProjectLanguage(idProject);
            data.DeleteAllProjectPlataform(idProject);
            data.DeleteAllProjectTranslation(idProject);
        }

        /// <summary>
        ///     Método que salva os downloads do projeto.
        /// </summary>
        /// <param name="download">Download.</param>
        public void SaveProjectDownload(int idProject, EntProjectDownload download)
        {
            PerProject data = new PerProject();
            // An ID of Int32.MinValue or 0 means a new download, and any other ID updates it. The
            // project id travels separately from the entity.
            if (download.ID == Int32.MinValue ||
                download.ID == 0)
            {
                data.SaveProjectDownload(idProject, download);
            }
            else
            {
                data.UpdateProjectDownload(idProject, download);
            }
        }

        /// <summary>
        ///     Método que traz o download do projeto pelo seu id.
        /// </summary>
        /// <param name="idDownload">Id do Download.</param>
        /// <returns>Entidade de download.</returns>
        public EntProjectDownload GetProjectDownload(int idProject, int idDownload)
        {
            PerProject data = new PerProject();
            return data.GetProjectDownload(idProject, idDownload);
        }

        /// <summary>
        /// Disabling keeps the download and only sets its status to Desativo. DeleteProjectDownload
        /// removes it. A null result from GetProjectDownload throws NullReferenceException at the
        /// status assignment.
        /// </summary>
        public void DisableProjectDownload(int p, int idDownload)
        {
            EntProjectDownload download = GetProjectDownload(p, idDownload);
            download.Status = EntStatus.FieldStatus.Desativo;
            SaveProjectDownload(p, download);
        }

        public void DeleteProjectDownload(int p, int idDownload)
        {
            PerProject data = new PerProject();
            data.DeleteProjectDownload(p, idDownload);
        }


        public void SaveScreenshot(int idProject, EntProjectScreenshot screen)
        {
            PerProject data = new PerProject();
            // Only Codigo == 0 counts as new here. Unlike the other Save methods, Int32.MinValue
            // is sent to UpdateScreenshot.
            if (screen.Codigo == 0)
            {
                data.SaveScreenshot(idProject, screen);
            }
            else
            {
                data.UpdateScreenshot(idProject, screen);
            }
        }

        public EntProjectScreenshot GetProjectScreenshot(int p, int idScreen)
        {
            PerProject data = new PerProject();
            return data.GetProjectScreenshot(p, idScreen);
        }

        public void DeleteProjectScreenshot(int p, int idScreen)
        {
            PerProject data = new PerProject();
            data.DeleteProjectScreenshot(p, idScreen);
        }
    }
}
