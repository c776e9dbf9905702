/*
 * Links a task to another Task and stores a code and a relationship kind, either Normal or
 * Obrigatorio. The nested enum has no explicit values, so Normal is zero and a new instance starts
 * out as Normal.
 */
using System;

namespace EasyTaskControl.Entidade
{
    [Serializable()]
    public class RelacionamentoTask
    {
        private int codigo;
        private TipoRelacionamento tipo;
        private Task taskRelacionada;

        public int Codigo
        {
            get { return codigo; }
            set { codigo = value; }
        }
        public TipoRelacionamento Tipo
        {
            get { return tipo; }
            set { tipo = value; }
        }
        public Task TaskRelacionada
        {
            get { return taskRelacionada; }
            set { taskRelacionada = value; }
        }

        public enum TipoRelacionamento
        {
            Normal,
            Obrigatorio
        }

    }
}
