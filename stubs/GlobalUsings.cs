global using XMLEasyDoc_METHODS;
