using System;
using System.Collections.Generic;

namespace velrora.pro.api
{
    public enum ActStatus
    {
        DRAFT, // Черновик, данные еще меняются системой
        ISSUED, // Сформирован и выставлен клиенту
        SIGNED, // Закрыт документооборотом
        CANCELLED // Отменен, отрицательная корректировка выставляется в следующем акте
    }
}
