/*
 * Describes a task group with its code, parent code, description, status, tasks and child groups.
 * Nesting Grupo objects in ChildGroups and linking them by CodigoPai lets groups form a tree. Both
 * codes start at Int32.MinValue, and the two lists start null until assigned.
 */
using System;
using System.Collections.Generic;
using EasyTaskControl.Entidade;

namespace EasyTaskControl.Entidade
{
    public class Grupo
    {
        private int codigo = Int32.MinValue;
        /// <summary>
        /// Stays Int32.MinValue until a parent code is assigned, including after the two-argument
        /// constructor.
        /// </summary>
        private int codigoPai = Int32.MinValue;
        private string descricao = String.Empty;
        private List<Task> listaTasks;
        private EnumStatus status;
        /// <summary>
        /// Nested Grupo objects, which let a tree of groups be built; null until a list is
        /// assigned.
        /// </summary>
        private List<Grupo> childGroups;

        public Grupo() { }

        /// <summary>
        /// Sets only the code and description; CodigoPai stays Int32.MinValue and both lists stay
        /// null.
        /// </summary>
        public Grupo(int codigo, string descricao)
        {
            this.codigo = codigo;
            this.descricao = descricao;
        }
        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        public int CodigoPai
        {
            get { return codigoPai; }
            set { codigoPai = value; }
        }

        public string Descricao
        {
            get { return descricao; }
            set { descricao = value; }
        }

        public List<Task> ListaTasks
        {
            get { return listaTasks; }
            set { listaTasks = value; }
        }

        public EnumStatus Status
        {
            get
            {
                return this.status;
            }
            set { this.status = value; }
        }

        public List<Grupo> ChildGroups
        {
            get { return this.childGroups; }
            set { this.childGroups = value; }
        }

    }
}
