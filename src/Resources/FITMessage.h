// placeholder FITMessage.h
